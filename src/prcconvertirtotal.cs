using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// An amount in the document's currency, in pesos: an amount in pesos (UYU) is kept, any other
   /// currency is multiplied by the document's exchange rate and rounded to cents.
   /// </summary>
   public class prcconvertirtotal : GXProcedure
   {
      public prcconvertirtotal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( decimal aP0_Monto ,
                           string aP1_TpoMoneda ,
                           decimal aP2_TpoCambio ,
                           out decimal aP3_MontoPesos )
      {
         this.AV8Monto = aP0_Monto;
         this.AV9TpoMoneda = aP1_TpoMoneda;
         this.AV10TpoCambio = aP2_TpoCambio;
         this.AV11MontoPesos = 0 ;
         initialize();
         executePrivate();
         aP3_MontoPesos=this.AV11MontoPesos;
      }

      void executePrivate( )
      {
         if ( ( StringUtil.StrCmp(StringUtil.Trim( AV9TpoMoneda), "UYU") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( AV9TpoMoneda), "") == 0 ) )
         {
            AV11MontoPesos = AV8Monto;
         }
         else
         {
            AV11MontoPesos = Math.Round(AV8Monto*AV10TpoCambio, 2, MidpointRounding.AwayFromZero);
         }
      }

      public override void initialize( )
      {
      }

      private decimal AV8Monto ;
      private decimal AV10TpoCambio ;
      private decimal AV11MontoPesos ;
      private string AV9TpoMoneda ;
   }
}
