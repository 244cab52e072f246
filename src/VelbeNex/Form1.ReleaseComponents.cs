namespace VelbeNex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        void ReleaseComponents()
        {
            {
                var withBlock = components;
                // Null when the designer created no components; skip disposal then.
                if (withBlock is object)
                {
                    withBlock.Dispose();
                }
            }
            // Keeps this form reachable until the component disposal above has finished.
            System.GC.KeepAlive(this);
        }
    }
}
