/*
 * Feeds the five command-line arguments through the library's style checks and then its sign,
 * encrypt and decrypt steps, printing each result. The style calls share one ShopModel that logs
 * to aero.log in the working folder.
 */
using System;
using System.IO;

using aeroData;
using aeroData.DataModel;

namespace aeroExample
{
    /// <summary>
    /// Runs each job of the library once and prints each call's name and result.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // All five arguments are needed because they are read by index 0 to 4 below. With
            // fewer, the program prints usage and exits with 1 before it creates any object.
            if (args.Length < 5)
            {
                Console.WriteLine("usage: aero.Example.exe PRODUCT ARTICLE FOLDER EMAIL KEY");
                return 1;
            }
            ShopModel shopModel = new ShopModel(Path.Combine(Environment.CurrentDirectory, "aero.log"));
            MAeroStyleInterface styleInterface = new MAeroStyleInterface(shopModel);
            MAeroSignInterface signInterface = new MAeroSignInterface();

            Console.WriteLine("InitStyle: " + styleInterface.InitStyle());
            Console.WriteLine("CheckStyle: " + styleInterface.CheckStyle(args[0], args[1]));
            Console.WriteLine("CheckStyle2: " + styleInterface.CheckStyle2(args[0], args[1]));
            // CreateLocalStyle returns nothing, so its result is read back from LocalStyle on the
            // next line.
            styleInterface.CreateLocalStyle(args[1]);
            Console.WriteLine("CreateLocalStyle: " + styleInterface.LocalStyle);
            // Signing runs before EncryptDirFiles writes its .enc files into the same folder, and
            // DecryptDirFiles runs last on that folder.
            Console.WriteLine("SignDirFiles: " + signInterface.SignDirFiles(args[2], args[3], args[4]));
            Console.WriteLine("ReadSignDirFiles: " + signInterface.ReadSignDirFiles(args[2]));
            Console.WriteLine("EncryptDirFiles: " + signInterface.EncryptDirFiles(args[2]));
            Console.WriteLine("DecryptDirFiles: " + signInterface.DecryptDirFiles(args[2]));
            return 0;
        }
    }
}
