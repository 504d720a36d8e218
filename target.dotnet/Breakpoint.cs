/*
 * Plain breakpoint location record holding a line number, file and function name.
 */
namespace target.dotnet
{
    public class Breakpoint
    {
        public int Line { get; set; }
        public string File { get; set; }
        public string Function { get; set; }
    }
}
