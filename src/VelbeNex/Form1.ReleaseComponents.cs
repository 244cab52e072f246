/*
 * Releases the form's component container, if one exists, by disposing it.
 */
namespace VelbeNex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        void ReleaseComponents()
        {
            // `is object` is a null test, so a null container is skipped.
            if (components is object)
            {
                components.Dispose();
            }
        }
    }
}
