/*
 * Custom WPF message box window. A constructor stores the text, caption, button set, icon and
 * default result. On load the window fills in its title and text, lays itself out, limits its size
 * to the primary screen, then labels and shows up to three buttons and loads a system icon. A
 * button click maps to DialogResult and closes the window; CancelButtonClicked tells Cancel apart
 * from No in the three-button case.
 */
using static Pegasus.Client.Core.Infrastructure.Services.MessageBoxWPF;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Pegasus.Client.Core.Resources.Localization;
using Image = System.Windows.Controls.Image;
using MessageBoxIcon = Pegasus.Client.Core.Infrastructure.Services.MessageBoxWPF.MessageBoxIcon;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// Interaction logic for MessageBoxA.xaml
    /// </summary>
    public partial class MessageBoxA : Window
    {
        /// <summary>
        /// The caption and message are kept until load, when they are copied into the window.
        /// </summary>
        private readonly string _mStrTitle;
        private readonly string _mStrMessageText;
        /// <summary>
        /// The defaults of OK and no icon apply to constructors that do not pass these values.
        /// </summary>
        private readonly MessageBoxButton _mButtons = MessageBoxButton.OK;
        private readonly MessageBoxIcon _mIcon = MessageBoxIcon.None;
        /// <summary>
        /// Not readonly, because ConfigDefaultBtn, a separate method, assigns it.
        /// </summary>
        private MessageBoxResultWPF _mDefaultBtn ;

        public MessageBoxA(Window owner, string messageText)
        {
            InitializeComponent();
            if (owner != null) Owner = owner;
            _mStrTitle = string.Empty;
            _mStrMessageText = messageText;

            ConfigDefaultBtn();
        }

        public MessageBoxA(Window owner, string messageText, string captionText)
        {
            InitializeComponent();
            // This overload attaches the owner only while that window is active, unlike the
            // others.
            if (owner != null && owner.IsActive) Owner = owner;
            _mStrTitle = captionText;
            _mStrMessageText = messageText;

            ConfigDefaultBtn();
        }

        public MessageBoxA(Window owner, string messageText, string captionText, MessageBoxButton button)
        {
            InitializeComponent();
            if (owner != null) Owner = owner;
            _mStrTitle = captionText;
            _mStrMessageText = messageText;
            _mButtons = button;

            ConfigDefaultBtn();
        }

        public MessageBoxA(Window owner, string messageText, string captionText, MessageBoxButton button, MessageBoxIcon icon)
        {
            InitializeComponent();
            if (owner != null) Owner = owner;
            _mStrTitle = captionText;
            _mStrMessageText = messageText;
            _mButtons = button;
            _mIcon = icon;

            ConfigDefaultBtn();
        }

        /// <summary>
        /// The only overload that takes the default result as given instead of deriving it with
        /// ConfigDefaultBtn.
        /// </summary>
        public MessageBoxA(Window owner, string messageText, string captionText, MessageBoxButton button, MessageBoxIcon icon, MessageBoxResultWPF defaultBtn)
        {
            InitializeComponent();
            if (owner != null) Owner = owner;
            _mStrTitle = captionText;
            _mStrMessageText = messageText;
            _mButtons = button;
            _mIcon = icon;
            _mDefaultBtn = defaultBtn;
        }

        /// <summary>
        /// Set true only when Cancel is chosen in the Yes/No/Cancel layout, where a false
        /// DialogResult alone cannot separate Cancel from No.
        /// </summary>
        public bool CancelButtonClicked { get; set; }


        /// <summary>
        /// Picks the affirmative choice as default: OK for OK and OK/Cancel, and Yes for Yes/No and
        /// Yes/No/Cancel. Any other button set keeps the field's default value.
        /// </summary>
        private void ConfigDefaultBtn()
        {
            if (_mButtons == MessageBoxButton.OK)
            {
                _mDefaultBtn = MessageBoxResultWPF.OK;
            }
            if (_mButtons == MessageBoxButton.OKCancel)
            {
                _mDefaultBtn = MessageBoxResultWPF.OK;
            }
            if (_mButtons == MessageBoxButton.YesNo)
            {
                _mDefaultBtn = MessageBoxResultWPF.Yes;
            }
            if (_mButtons == MessageBoxButton.YesNoCancel)
            {
                _mDefaultBtn =MessageBoxResultWPF.Yes;
            }
        }

        /// <summary>
        /// Title and text are set and laid out before ConfigDialog, because ConfigDialog reads
        /// ActualWidth and ActualHeight, which come from the size-to-content layout.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Title = _mStrTitle;
            tbText.Text = _mStrMessageText;
            UpdateLayout();

            ConfigDialog();

            ConfigButtons();

            ConfigIcon();
        }

        private void ConfigIcon()
        {
            // Each known icon is drawn from the matching system icon. An unlisted value leaves the
            // image unchanged.
            if (_mIcon == MessageBoxIcon.Error)
            {
                image.Source = LoadIcon(SystemIcons.Error);
            }
            else if (_mIcon == MessageBoxIcon.Exclamation)
            {
                image.Source = LoadIcon(SystemIcons.Exclamation);
            }
            else if (_mIcon == MessageBoxIcon.Information)
            {
                image.Source = LoadIcon(SystemIcons.Information);
            }
            else if (_mIcon == MessageBoxIcon.Question)
            {
                image.Source = LoadIcon(SystemIcons.Question);
            }
            else if (_mIcon == MessageBoxIcon.None)
            {
                // With no icon, the icon column narrows to 20 units and leaves only a margin.
                image.Source = null;
                MainGrid.ColumnDefinitions[0].Width = new GridLength(20);
            }
            else if (_mIcon == MessageBoxIcon.Warning)
            {
                image.Source = LoadIcon(SystemIcons.Warning);
            }
        }

        private void ConfigDialog()
        {
            // The minimum size applies even to short messages.
            MinHeight = 150;
            MinWidth = 300;

            // Example: on a screen 1920 units wide, a measured width of 2000 caps MaxWidth at 1870
            // and wraps the text.
            if (ActualWidth >= SystemParameters.PrimaryScreenWidth)
            {
                MaxWidth = SystemParameters.PrimaryScreenWidth - 50;
                tbText.TextWrapping = TextWrapping.Wrap;
            }

            // Example: on a screen 1080 units high, MaxHeight becomes 1030 and the text block 1030
            // - 50 - 10 = 970, aligned to the top and wrapped.
            if (ActualHeight >= SystemParameters.PrimaryScreenHeight)
            {
                MaxHeight = SystemParameters.PrimaryScreenHeight - 50;
                tbText.VerticalAlignment = VerticalAlignment.Top;
                tbText.TextWrapping = TextWrapping.Wrap;
                tbText.Height = MaxHeight - 50 - 10;
            }
        }

        /// <summary>
        /// btn1 carries Cancel or No, btn2 carries OK, Yes or No, and btn3 carries Yes only in the
        /// three-button set. Unused buttons start hidden.
        /// </summary>
        private void ConfigButtons()
        {
            btn3.Visibility = Visibility.Hidden;
            btn1.Visibility = Visibility.Hidden;

            if (_mButtons == MessageBoxButton.OK)
            {
                btn2.Content = Strings.OK;
                btn2.IsDefault = true;
                // With a single button, both gap columns 2 and 4 are narrowed to 5 units.
                MainGrid.ColumnDefinitions[2].Width = new GridLength(5);
                MainGrid.ColumnDefinitions[4].Width = new GridLength(5);
            }
            else if (_mButtons == MessageBoxButton.OKCancel)
            {
                btn1.Visibility = Visibility.Visible;
                btn1.Content = Strings.strCancel;
                btn2.Content = Strings.OK;
                btn1.IsDefault = false;
                // All defaults are cleared first, so exactly one button is the Enter target, or
                // none if the default result matches neither button.
                btn2.IsDefault = false;
                btn3.IsDefault = false;
                if (_mDefaultBtn == MessageBoxResultWPF.OK)
                {
                    btn1.IsDefault = false;
                    btn2.IsDefault = true;
                    btn3.IsDefault = false;
                }
                else if (_mDefaultBtn == MessageBoxResultWPF.Cancel)
                {
                    btn1.IsDefault = true;
                    btn2.IsDefault = false;
                    btn3.IsDefault = false;
                }
                // Two buttons need only gap column 2 narrowed.
                MainGrid.ColumnDefinitions[2].Width = new GridLength(5);
            }
            else if (_mButtons == MessageBoxButton.YesNo)
            {
                btn1.Visibility = Visibility.Visible;
                btn1.Content = Strings.strNo;
                btn2.Content = Strings.Yes;
                btn1.IsDefault = false;
                btn2.IsDefault = false;
                btn3.IsDefault = false;
                if (_mDefaultBtn == MessageBoxResultWPF.Yes)
                {
                    btn1.IsDefault = false;
                    btn2.IsDefault = true;
                    btn3.IsDefault = false;
                }
                else if (_mDefaultBtn == MessageBoxResultWPF.No)
                {
                    btn1.IsDefault = true;
                    btn2.IsDefault = false;
                    btn3.IsDefault = false;
                }
                MainGrid.ColumnDefinitions[2].Width = new GridLength(5);
            }
            else if (_mButtons == MessageBoxButton.YesNoCancel)
            {
                btn1.Visibility = Visibility.Visible;
                btn3.Visibility = Visibility.Visible;

                // Here btn2 carries No, so the default mapping shifts: Yes goes to btn3 and No to
                // btn2.
                btn1.Content = Strings.strCancel;
                btn2.Content = Strings.strNo;
                btn3.Content = Strings.Yes;
                btn1.IsDefault = false;
                btn2.IsDefault = false;
                btn3.IsDefault = false;
                if (_mDefaultBtn == MessageBoxResultWPF.Yes)
                {
                    btn1.IsDefault = false;
                    btn2.IsDefault = false;
                    btn3.IsDefault = true;
                }
                else if (_mDefaultBtn == MessageBoxResultWPF.No)
                {
                    btn1.IsDefault = false;
                    btn2.IsDefault = true;
                    btn3.IsDefault = false;
                }
                else if (_mDefaultBtn == MessageBoxResultWPF.Cancel)
                {
                    btn1.IsDefault = true;
                    btn2.IsDefault = false;
                    btn3.IsDefault = false;
                }
            }
        }

        /// <summary>
        /// Each click handler records the result before closing, so the caller can read
        /// DialogResult and CancelButtonClicked afterwards.
        /// </summary>
        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            SetDialogResult(btn1);
            Close();
        }

        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            SetDialogResult(btn2);
            Close();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            SetDialogResult(btn3);
            Close();
        }

        /// <summary>
        /// Maps the clicked button to DialogResult by comparing element names. btn1 is the negative
        /// answer in the two-button sets, and the three-button set uses all three buttons.
        /// </summary>
        private void SetDialogResult(Button btn)
        {
            // Reset first, so a result from an earlier click does not linger.
            CancelButtonClicked = false;

            if (_mButtons == MessageBoxButton.OK)
            {
                DialogResult = true;
            }
            else if (_mButtons == MessageBoxButton.OKCancel)
            {
                // btn1 is Cancel here, so any other button gives true.
                DialogResult = !(btn.Name == btn1.Name);
            }
            else if (_mButtons == MessageBoxButton.YesNo)
            {
                DialogResult = !(btn.Name == btn1.Name);
            }
            else if (_mButtons == MessageBoxButton.YesNoCancel)
            {
                // Cancel and No both yield false, and the flag is the only difference between
                // them.
                if (btn.Name == btn1.Name)
                {
                    DialogResult = false;
                    CancelButtonClicked = true;
                }
                else if (btn.Name == btn2.Name)
                {
                    DialogResult = false;
                }
                else if (btn.Name == btn3.Name)
                {
                    DialogResult = true;
                }
            }
        }

        /// <summary>
        /// Converts an icon through a temporary bitmap, which is disposed once LoadBitmap has
        /// copied it.
        /// </summary>
        private static BitmapSource LoadIcon(Icon icon)
        {
            using (var bitmap = icon.ToBitmap())
            {
                return LoadBitmap(bitmap);
            }
        }

        /// <summary>
        /// GDI call that frees the bitmap handle created by GetHbitmap.
        /// </summary>
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        public static BitmapSource LoadBitmap(Bitmap source)
        {
            // GetHbitmap returns a new GDI handle that the caller owns. It is freed in the finally
            // block even if conversion throws, and CreateBitmapSourceFromHBitmap has already
            // copied the pixels by the time it returns.
            IntPtr ip = source.GetHbitmap();
            BitmapSource bs = null;
            try
            {
                bs = Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(ip);
            }
            return bs;
        }

        /// <summary>
        /// Dragging on the grid moves the window.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
