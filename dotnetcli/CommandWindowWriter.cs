/*
 * Redirects text writers into the command window by sending every char and string write through
 * one shared static Print. Print encodes the text as UTF-8 and pins it. It then hands the text to
 * Module1.mexPrintf, so the output writer and the error writer both end up in the same place.
 */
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

        public override void Write(char value)
        {
            Print(value.ToString());
        }

        public override void Write(string value)
        {
            Print(value);
        }

        internal static unsafe void Print(string text)
        {
            // A null string is treated as empty. The appended "\0" terminates the native C string,
            // so "hi" becomes the bytes 68 69 00.
            byte[] bytes = Encoding.UTF8.GetBytes((text ?? "") + "\0");
            // The text is passed as the argument to a "%s" format rather than used as the format
            // itself, so a '%' in the text prints literally.
            fixed (byte* format = new byte[] { (byte)'%', (byte)'s', 0 }, message = bytes)
            {
                Module1.mexPrintf((sbyte*)format, (sbyte*)message);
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

        public override void Write(char value)
        {
            // Error writes reuse the output writer's Print, so they are not kept apart from normal
            // output.
            CommandWindowOutputWriter.Print(value.ToString());
        }

        public override void Write(string value)
        {
            CommandWindowOutputWriter.Print(value);
        }
    }
}
