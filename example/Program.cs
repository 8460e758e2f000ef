using System;

namespace compareExe
{
    class Program
    {
        /// <summary>
        /// check the main program's file given as the first argument
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine(new LoadCompareExe().CalcMainProgram(args[0]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
