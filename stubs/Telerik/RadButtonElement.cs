// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadButtonElement): only the members this project calls; see README.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>A button element: a fill, the image and the text.</summary>
    public partial class RadButtonElement : RadItem
    {
        private ImagePrimitive imagePrimitive;

        public DisplayStyle DisplayStyle { get; set; }
        public TextImageRelation TextImageRelation { get; set; }

        public ImagePrimitive ImagePrimitive
        {
            get
            {
                if (imagePrimitive == null)
                {
                    imagePrimitive = new ImagePrimitive();
                }
                return imagePrimitive;
            }
        }

        public Image Image
        {
            get { return ImagePrimitive.Image; }
            set { ImagePrimitive.Image = value; }
        }
    

        public RadButtonElement()
        {
            ShowBorder = true;
        }

        public bool ShowBorder { get; set; }

        /// <summary>
        /// Only a fill and the image become children, while Telerik's button element also creates
        /// border and text primitives.
        /// </summary>
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(ImagePrimitive);
        }
    }
}
