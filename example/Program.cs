/*
 * Runs one transmission from the command line: the six arguments feed TransmissionT5, and its ref
 * outputs are printed. The exit code is 0 on success, 1 when parsing or the call throws, and 2
 * when the argument count is wrong.
 */
using System;

using T5LibSW1072;

namespace Example
{
    /// <summary>The calling program's part: TransmissionT5's inputs from the arguments, its outputs printed.</summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 6)
            {
                Console.Error.WriteLine("usage: mono Example.exe LANGUE USER PASSWORD URL CLE FILE");
                return 2;
            }

            // Each ref argument must be definitely assigned before the call. These empty and zero
            // values are what gets printed for any output the call does not set.
            String codeRetour = "", noReference = "", dateReference = "";
            Int32 id1 = 0, id2 = 0, id3 = 0;
            Byte type1 = 0, type2 = 0, type3 = 0;
            String desc1 = "", desc2 = "", desc3 = "";

            InterfaceTransfer transfer = new Transfer();
            try
            {
                // Byte.Parse sits inside the try. A language argument that is not a whole number
                // from 0 to 255 therefore ends in exit code 1, not an unhandled exception.
                transfer.TransmissionT5(Byte.Parse(args[0]), args[1], args[2], args[3], args[4], args[5],
                                        ref codeRetour, ref noReference, ref dateReference,
                                        ref id1, ref type1, ref desc1, ref id2, ref type2, ref desc2, ref id3, ref type3, ref desc3);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }

            Console.WriteLine("CodeRetour: " + codeRetour);
            Console.WriteLine("NoReference: " + noReference);
            Console.WriteLine("DateReference: " + dateReference);
            Console.WriteLine("Message 1: {0} {1} {2}", id1, type1, desc1);
            Console.WriteLine("Message 2: {0} {1} {2}", id2, type2, desc2);
            Console.WriteLine("Message 3: {0} {1} {2}", id3, type3, desc3);
            return 0;
        }
    }
}
