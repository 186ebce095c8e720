/*
 * Wraps a child Button in a user control that exposes its own bubbling Click routed event, raised
 * by btnClick. When the template is applied, it copies the Text string into that Button's caption.
 */
using System.Windows;
using System.Windows.Controls;

namespace StopWatch
{
    /// <summary>
    /// Interaction logic for eButton.xaml
    /// </summary>
    public partial class eButton : UserControl 
    {
        /// <summary>
        /// The event bubbles, so handlers on parent elements also receive clicks from this control,
        /// with the eButton as source.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(eButton));

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        void RaiseClickEvent()
        {
            this.RaiseEvent(new RoutedEventArgs(eButton.ClickEvent));
        }

        void btnClick(object sender, RoutedEventArgs e)
        {
            RaiseClickEvent();
        }

        object _button;

        string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public eButton()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Only Button content gets the caption; other content is left unchanged. Text is
            // copied only here, so later assignments to Text do not update the caption.
            _button = this.Content;

            if (_button != null && _button is Button)
                ((Button)_button).Content = Text;
        }

    }
}
