/*
 * Wraps a XAML-defined child: element content goes, through the ContentProperty attribute, into
 * LabelContent, which forwards it to lblContent.
 */
namespace Velreto.Client.WpfCommon
{
    using System.Windows.Controls;

    /// <summary>
    /// VelretoFieldLabel.xaml 的交互逻辑
    /// </summary>
    [System.Windows.Markup.ContentProperty("LabelContent")]
    public partial class VelretoFieldLabel : UserControl
    {
        public VelretoFieldLabel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores nothing itself; reads and writes go straight to lblContent.Content, which
        /// InitializeComponent must have created first.
        /// </summary>
        public object LabelContent
        {
            get { return this.lblContent.Content; }
            set { this.lblContent.Content = value; }
        }
    }
}
