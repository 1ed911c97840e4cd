/*
 * Plays a startup sequence for the main window. In `loaded`, MainGrid fades in and slides its
 * margin to zero. After two seconds, Image fades out, MainGrid turns dark, and MainGrid and
 * MainBorder grow from zero to 800 by 425. Fade, FadeOut and ObjectShiftPos add to one shared
 * storyboard and restart it, so earlier animations play again alongside the new one. Resize starts
 * its animations directly on the elements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Fractured_UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fade, FadeOut and ObjectShiftPos all use this storyboard. Children are added but never
        /// removed, so it gains one animation per call.
        /// </summary>
        Storyboard storyboard = new Storyboard();
        TimeSpan halfsecond = TimeSpan.FromMilliseconds(500);
        TimeSpan second = TimeSpan.FromSeconds(1);
        /// <summary>
        /// In EaseInOut mode the quartic ease starts slowly, speeds up through the middle and slows
        /// at the end. The slide and the resize both use it.
        /// </summary>
        IEasingFunction Smooth { get; set; } = new QuarticEase() { EasingMode = EasingMode.EaseInOut };
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because From is fixed at 0, the target drops to fully transparent first, even if it was
        /// already visible.
        /// </summary>
        public void Fade(DependencyObject Object)
        {
            DoubleAnimation fadeInAnimation = new DoubleAnimation
            {
                From = 0, // Starting opacity
                To = 1, // Ending opacity
                Duration = new Duration(halfsecond), // Animation duration
            };

            Storyboard.SetTarget(fadeInAnimation, Object);
            Storyboard.SetTargetProperty(fadeInAnimation, new PropertyPath("Opacity", 1));

            storyboard.Children.Add(fadeInAnimation);

            storyboard.Begin();
        }
        public void FadeOut(DependencyObject Object)
        {
            DoubleAnimation fadeOutAnimation = new DoubleAnimation
            {
                From = 1, // Starting opacity
                To = 0, // Ending opacity
                Duration = new Duration(halfsecond), // Animation duration
            };

            Storyboard.SetTarget(fadeOutAnimation, Object);
            Storyboard.SetTargetProperty(fadeOutAnimation, new PropertyPath("Opacity", 1));

            storyboard.Children.Add(fadeOutAnimation);

            storyboard.Begin();
        }


        /// <summary>
        /// Slides the margin from StartMargin to EndMargin; the slide takes one second with the
        /// quartic ease.
        /// </summary>
        public void ObjectShiftPos(DependencyObject Object, Thickness StartMargin, Thickness EndMargin)
        {
            ThicknessAnimation animation = new ThicknessAnimation
            {
                From = StartMargin,
                To = EndMargin,
                Duration = second,
                EasingFunction = Smooth // Set the desired easing function
            };

            Storyboard.SetTarget(animation, Object);
            Storyboard.SetTargetProperty(animation, new PropertyPath(FrameworkElement.MarginProperty));

            storyboard.Children.Add(animation);

            storyboard.Begin();
        }
        /// <summary>
        /// All four animations start at 0, so both elements shrink away and regrow over one second,
        /// whatever size they had before. Calling BeginAnimation on an element replaces any running
        /// animation of that property, and these animations do not join the storyboard.
        /// </summary>
        public void Resize()
        {
            DoubleAnimation WidthAnimation = new DoubleAnimation();
            WidthAnimation.From = 0;
            WidthAnimation.To = 800;
            WidthAnimation.Duration = second;
            WidthAnimation.EasingFunction = Smooth;
            MainGrid.BeginAnimation(FrameworkElement.WidthProperty, WidthAnimation);

            DoubleAnimation HeightAnimation = new DoubleAnimation();
            HeightAnimation.From = 0;
            HeightAnimation.To = 425;
            HeightAnimation.Duration = second;
            HeightAnimation.EasingFunction = Smooth;
            MainGrid.BeginAnimation(FrameworkElement.HeightProperty, HeightAnimation);


            DoubleAnimation BorderWidthAnimation = new DoubleAnimation();
            BorderWidthAnimation.From = 0;
            BorderWidthAnimation.To = 800;
            BorderWidthAnimation.Duration = second;
            BorderWidthAnimation.EasingFunction = Smooth;
            MainBorder.BeginAnimation(FrameworkElement.WidthProperty, BorderWidthAnimation);

            DoubleAnimation BorderHeightAnimation = new DoubleAnimation();
            BorderHeightAnimation.From = 0;
            BorderHeightAnimation.To = 425;
            BorderHeightAnimation.Duration = second;
            BorderHeightAnimation.EasingFunction = Smooth;
            MainBorder.BeginAnimation(FrameworkElement.HeightProperty, BorderHeightAnimation);
        }
        private async void loaded(object sender, RoutedEventArgs e)
        {
            SolidColorBrush backgroundBrush = new SolidColorBrush(Color.FromRgb(30, 30, 30));

            Fade(MainGrid);
            ObjectShiftPos(MainGrid, MainGrid.Margin, new Thickness(0));
            // Two seconds is longer than the half-second fade and the one-second slide started
            // just above, so both finish before the next stage begins.
            await Task.Delay(2000);
            DoubleAnimation animation = new DoubleAnimation()
            {
                To = 0,
                From = 1,
                Duration = halfsecond,
                EasingFunction = new QuadraticEase()
            };
            // Image fades out with a quadratic ease. In the same pass the grid turns dark gray
            // (RGB 30, 30, 30) and starts resizing.
            Image.BeginAnimation(OpacityProperty, animation);
            MainGrid.Background = backgroundBrush;
            Resize();
        }
    }
}
