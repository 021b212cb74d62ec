/*
 * Registers a DLL for COM by writing a batch file beside the executable and then running it. Main
 * works out the executable's folder. With no command-line arguments, the steps run in a fixed
 * order: delete any old batch file, write a fresh one, then start it hidden and block until it
 * exits. The batch chooses the System32 or SysWOW64 copy of the DLL from a processor registry
 * query before calling regasm.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;


namespace InstaladorDll
{
    class Program
    {

        const String registro = "RegistrarDLL.bat";

        static void Main(string[] args)
        {
            // Removing the file name leaves the folder with its trailing backslash; for example,
            // C:\App\InstaladorDll.exe becomes C:\App\. The match is case-sensitive.
            string destino = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("InstaladorDll.exe", "");
            ProcessoInstalador(destino, args);

        }

        static void ProcessoInstalador(string destino, string[] args)
        {
            // If any argument is passed, installation is skipped and the program exits without
            // doing anything.
            if (args.Count() == 0)
            {
                RemoveArquivoInstalador(destino);
                GeraArquivoInstalador(destino);
                ExecutaArquivoInstalador(destino);
            }


        }

        static void RemoveArquivoInstalador(string destino)
        {
            Console.WriteLine("Instalando dll de comunicação, Aguarde.....");
            if (File.Exists(destino + registro))
            {
                try
                {
                    File.Delete(destino + registro);
                }
                catch (IOException e )
                {
                    // Only IOException is caught. Its message is printed and generation still goes
                    // ahead.
                    Console.WriteLine(e.Message);
                }

            }

        }


        static void GeraArquivoInstalador(string destino)
        {
            StreamWriter gravacao = new StreamWriter(destino + @"\" + registro, false);
            gravacao.WriteLine("@Gerando Instalador");
            gravacao.WriteLine(" cd %systemroot% ");
            gravacao.WriteLine(" Set RegQry=HKLM\\Hardware\\Description\\System\\CentralProcessor\\0 ");
            // Find sets ERRORLEVEL to 0 when the processor description contains x86, which sends
            // the script to the System32 branch; otherwise it registers the SysWOW64 copy.
            gravacao.WriteLine(" REG.exe Query %RegQry%  | Find /i \"x86\"");
            gravacao.WriteLine("If %ERRORLEVEL% == 0 (");
            gravacao.WriteLine(" GOTO X86 ");
            gravacao.WriteLine(" ) ELSE ( ");
            gravacao.WriteLine(" GOTO X64 ");
            gravacao.WriteLine(" ) ");
            gravacao.WriteLine(" :X86 ");
            gravacao.WriteLine(" @echo on ");
            gravacao.WriteLine(" setlocal \t");
            // The first regasm call uses /codebase to record the DLL's file path, and the second
            // exports a type library.
            gravacao.WriteLine(@"%systemroot%""\microsoft.net\framework\v2.0.50727/regasm.exe"" %systemroot%""\system32\Inner.dll"" /codebase");
            gravacao.WriteLine(@"%systemroot%""\microsoft.net\framework\v2.0.50727/regasm.exe"" %systemroot%""\System32\Inner.dll"" /tlb:Inner.tlb");
            gravacao.WriteLine(" ) ");
            gravacao.WriteLine(" endlocal ");
            gravacao.WriteLine(" GOTO END ");
            gravacao.WriteLine(" :X64 ");
            gravacao.WriteLine(" @echo on ");
            gravacao.WriteLine(" setlocal ");
            gravacao.WriteLine(@"%systemroot%""\microsoft.net\framework\v2.0.50727/regasm.exe"" %systemroot%""\SysWOW64\Inner.dll"" /codebase");
            gravacao.WriteLine(@"%systemroot%""\microsoft.net\framework\v2.0.50727/regasm.exe"" %systemroot%""\SysWOW64\Inner.dll"" /tlb:Inner.tlb");
            gravacao.WriteLine(" ) ");
            gravacao.WriteLine(" endlocal ");
            gravacao.WriteLine(" GOTO END ");
            gravacao.WriteLine(" :End  ");
            gravacao.Close();
        }

        static void ExecutaArquivoInstalador(string destino)
        {

            Process proc = new Process();
            ProcessStartInfo parametro = new ProcessStartInfo();
            parametro.FileName = destino + @"\" + registro;
            parametro.CreateNoWindow = false;
            parametro.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo = parametro;
            proc.Start();
            // Blocks until the script finishes; the script's exit code is not inspected.
            proc.WaitForExit();


        }
    


}
}
