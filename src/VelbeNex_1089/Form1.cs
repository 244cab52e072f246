namespace VelbeNex_1089 {
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Releases everything registered in components; safe to call when none were created.
        /// </summary>
        private void ts() {
            System.ComponentModel.IContainer e = components;
            // components stays null if the designer added no container-owned parts.
            if (e != null) {
                e.Dispose();
            }
        }
    }
}
