namespace Velreto.Client.MDS3
{
    partial class MDS3FormBase
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MDS3FormBase
            // 
            this.DoubleBuffered = true;
            this.Name = "MDS3FormBase";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
