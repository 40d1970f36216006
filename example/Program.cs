using System;
using System.Globalization;
using GeneXus.Programs;

/// <summary>
/// Builds, signs and saves the daily summary of a company: Example EmpresaId yyyy-MM-dd Secuencia.
/// Prints the signed XML, or the error message with exit code 1.
/// </summary>
static class Program
{
   static int Main( string[] args )
   {
      string xml, errormsg;
      bool error;
      new crearresumenxmldgi().execute(long.Parse(args[0]), DateTime.ParseExact(args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture), short.Parse(args[2]), out xml, out errormsg, out error);
      if ( error )
      {
         Console.Error.WriteLine(errormsg);
         return 1;
      }
      Console.WriteLine(xml);
      return 0;
   }
}
