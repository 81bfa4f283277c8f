// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadButtonItem): only the members this project calls; see README.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public partial class RadButtonItem : RadItem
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
    }
}
