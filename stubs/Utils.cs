// Stand-in for the GeneXus .NET runtime utilities: strings, dates, the event log, SDT
// serialization, collections and the business component base, written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Trim( string s ) { return s.Trim(); }
      public static string LTrim( string s ) { return s.TrimStart(); }
      public static string PadL( string s, short length, string pad ) { return s.PadLeft(length, pad[0]); }
      public static string Str( decimal value, int length, int decimals )
      {
         return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
      }
      /// <summary>Compares ignoring trailing blanks: 0 when equal.</summary>
      public static int StrCmp( string a, string b ) { return string.CompareOrdinal(a.TrimEnd(), b.TrimEnd()); }
      public static string StringReplace( string s, string oldValue, string newValue ) { return s.Replace(oldValue, newValue); }
   }

   public static class DateTimeUtil
   {
      public static DateTime ServerNow( IGxContext context, string dataStore ) { return DateTime.Now; }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e ) { Console.Error.WriteLine(source + ": " + e); }
   }

   /// <summary>A structured data type that writes itself as XML.</summary>
   public abstract class GxUserType
   {
      protected IGxContext context;

      /// <summary>The type as an element named name in the default namespace nameSpace, declared on the root only.</summary>
      public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
      {
         StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
         using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }))
            writexml(w, name, nameSpace);
         return sw.ToString();
      }

      public abstract void writexml( XmlWriter oWriter, string sName, string sNameSpace );
   }

   /// <summary>A business component used from code: Save reports through Success.</summary>
   public abstract class GxSilentTrnSdt
   {
      public abstract void Save( );
      public abstract bool Success( );
   }

   public interface IGxCollection
   {
      int Count { get; }
      /// <summary>1-based.</summary>
      object Item( int index );
   }

   public class GxSimpleCollection : IGxCollection
   {
      protected readonly List<object> vector = new List<object>();

      public int Count { get { return vector.Count; } }
      public object Item( int index ) { return vector[index - 1]; }

      /// <summary>Index 0 appends; n inserts at the 1-based position n.</summary>
      public void Add( object item, int index )
      {
         if (index == 0)
            vector.Add(item);
         else
            vector.Insert(index - 1, item);
      }
   }

   /// <summary>A collection of SDTs, written as one element per item.</summary>
   public class GxObjectCollection : GxSimpleCollection
   {
      public GxObjectCollection( IGxContext context, string type, string nameSpace, string className, string assembly )
      {
      }

      public void writexml( XmlWriter oWriter, string sItemName, string sNameSpace )
      {
         foreach (GxUserType item in vector)
            item.writexml(oWriter, sItemName, sNameSpace);
      }
   }

   [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
   public class ObjectCollectionAttribute : Attribute
   {
      public Type ItemType { get; set; }
   }

   /// <summary>One message of a business component.</summary>
   public class SdtMessages_Message
   {
      public SdtMessages_Message( IGxContext context ) { }

      public string gxTpr_Description { get; set; }
   }
}
