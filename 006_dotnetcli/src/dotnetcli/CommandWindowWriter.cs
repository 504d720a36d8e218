using System;
using System.IO;
using System.Security.Permissions;
using System.Text;

namespace dotnetcli
{
    /// <summary>
    /// Redirection of Console.Out to write using MATLAB internal C++ mechanism: mexPrintf
    /// </summary>
    class CommandWindowOutputWriter : TextWriter
    {
        public override System.Text.Encoding Encoding
        {
            get
            {
                Encoding encoding = System.Text.Encoding.Unicode;
                System.GC.KeepAlive(this);
                return encoding;
            }
        }
    }
    /// <summary>
    /// Redirection of Console.Error to write using MATLAB internal C++ mechanism: mexPrintf
    /// </summary>
    class CommandWindowErrorWriter : TextWriter
    {
       public override System.Text.Encoding Encoding
        {
            get
            {
                Encoding encoding = System.Text.Encoding.Unicode;
                System.GC.KeepAlive(this);
                return encoding;
            }
        }
    }
}
