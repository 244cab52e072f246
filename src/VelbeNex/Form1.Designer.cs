using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void InitializeComponent() { }
    }
}
