using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WebinstallerDemo
{
    /// <summary>
    /// Display rating value by a series of stars, and the value can be set
    /// </summary>

    public partial class Rating : UserControl
{
    #region

    /// <summary>
    /// Property definition. The first parameter of the Register() method is
    /// the name of the property. The second parameter is the type of the
    /// property. Third parameter is the declaring type of the property.
    /// Fourth parameter is the metadata of the property.
    /// 
    /// In the metadata, we can specify the default value of the property,
    /// callback method when the property is changed, and callback when we
    /// call GetValue()
    /// </summary>
    public static readonly DependencyProperty ValueProperty = 
        DependencyProperty.Register(
            "Value",
            typeof(int),
            typeof(Rating), 
            new FrameworkPropertyMetadata(0, 
                FrameworkPropertyMetadataOptions.None |
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(RatingChanged)));

    /// <summary>
    /// The upper bound for Value. It matches the five star buttons in rating.xaml.
    /// </summary>
    private int _max = 5;
    /// <summary>
    /// Checks the stars up to the new rating value and clears the rest
    /// </summary>
    private static void RatingChanged(DependencyObject sender, 
        DependencyPropertyChangedEventArgs e)
    {
        Rating RatingControl = sender as Rating;

        // get the new rating value
        int newRatingValue = int.Parse(e.NewValue.ToString());

        // retrieve all the ToggleButton object in the Grid
        UIElementCollection children = ((Grid)RatingControl.Content).Children;
        ToggleButton button = null;
        // The first newRatingValue children are checked and the rest are cleared. For a value of
        // 3, stars 1 to 3 are on and stars 4 and 5 are off.
        for (int i = 0; i < newRatingValue; i++)
        {
            button = children[i] as ToggleButton;
            if (button != null)
                button.IsChecked = true;
        }

        for (int i = newRatingValue; i < children.Count; i++)
        {
            button = children[i] as ToggleButton;
            if (button != null)
                button.IsChecked = false;
        }

    }

    #endregion

    /// <summary>
    /// The setter clamps values to the range 0 to _max. Setting the dependency property directly,
    /// for example through a binding, skips this clamp.
    /// </summary>
    public int Value
    {
        get
        {
            return (int)GetValue(ValueProperty);
        }
        set
        {
            if (value < 0) SetValue(ValueProperty, 0);
            else if (value > _max) SetValue(ValueProperty, _max);
            else SetValue(ValueProperty, value);
        }
    }

    public Rating()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each star's Tag holds its 1-based position, which becomes the new rating.
    /// </summary>
    private void ClickEventHandler(object sender, RoutedEventArgs args)
    {
        // Clicking the star of the current value keeps the value the same, so the callback does
        // not fire and the clicked star is checked again here.
        int newValue = int.Parse((sender as ToggleButton).Tag.ToString());
        Value = newValue;
        (sender as ToggleButton).IsChecked = true;
    }
    }
}
