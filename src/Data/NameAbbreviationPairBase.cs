using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public abstract class NameAbbreviationPairBase : EntityBase
	{
		private string nameField;

		private string abbreviationField;

		public NameAbbreviationPairBase ()
		{
			this.nameField = "";
			this.abbreviationField = "";
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[DefaultValueAttribute ("")]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[DefaultValueAttribute ("")]
		public string Abbreviation {
			get {
				return this.abbreviationField;
			}
			set {
				this.abbreviationField = value;
			}
		}

		private static System.Xml.Serialization.XmlSerializer serializer;

		private static System.Xml.Serialization.XmlSerializer Serializer {
			get {
				if (serializer == null) {
					serializer = new System.Xml.Serialization.XmlSerializer (typeof(NameAbbreviationPairBase));
				}
				return serializer;
			}
		}

		public virtual string Serialize ()
		{
			using (var memoryStream = new System.IO.MemoryStream ()) {
				Serializer.Serialize (memoryStream, this);
				memoryStream.Seek (0, System.IO.SeekOrigin.Begin);
				using (var streamReader = new System.IO.StreamReader (memoryStream)) {
					return streamReader.ReadToEnd ();
				}
			}
		}

		public static bool Deserialize (string xml, out NameAbbreviationPairBase obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = NameAbbreviationPairBase.Deserialize (xml);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize (string xml, out NameAbbreviationPairBase obj)
		{
			System.Exception exception = null;
			return Deserialize (xml, out obj, out exception);
		}

		public static NameAbbreviationPairBase Deserialize (string xml)
		{
			using (var stringReader = new System.IO.StringReader (xml)) {
				return ((NameAbbreviationPairBase)(Serializer.Deserialize (System.Xml.XmlReader.Create (stringReader))));
			}
		}

		public virtual bool SaveToFile (string fileName, out System.Exception exception)
		{
			exception = null;
			try {
				SaveToFile (fileName);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public virtual void SaveToFile (string fileName)
		{
			using (var streamWriter = new System.IO.StreamWriter (fileName)) {
				streamWriter.WriteLine (Serialize ());
			}
		}

		public static bool LoadFromFile (string fileName, out NameAbbreviationPairBase obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = NameAbbreviationPairBase.LoadFromFile (fileName);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile (string fileName, out NameAbbreviationPairBase obj)
		{
			System.Exception exception = null;
			return LoadFromFile (fileName, out obj, out exception);
		}

		public static NameAbbreviationPairBase LoadFromFile (string fileName)
		{
			using (var fs = new System.IO.FileStream (fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			using (var streamReader = new System.IO.StreamReader (fs)) {
				var xml = streamReader.ReadToEnd ();
				streamReader.Close ();
				fs.Close ();
				return Deserialize (xml);
			}
		}
	}
}
