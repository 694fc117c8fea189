using System.Xml.Serialization;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class GoodsGrade : NameAbbreviationPairBase
	{
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				return
				  (
				     !string.IsNullOrEmpty (Name)
				     && !string.IsNullOrEmpty (Abbreviation)
				  );
			}
		}

		public override string ToString ()
		{
			return string.Format ("{0} ({1})", Name ?? "??", Abbreviation ?? "??");
		}

		public override bool Equals (object obj)
		{
			var o = obj as GoodsGrade;
			return o != null && Abbreviation == o.Abbreviation;
		}

		public override int GetHashCode ()
		{
			return Abbreviation.GetHashCode ();
		}

		private static System.Xml.Serialization.XmlSerializer serializer;

		private static System.Xml.Serialization.XmlSerializer Serializer {
			get {
				if (serializer == null) {
					serializer = new System.Xml.Serialization.XmlSerializer (typeof(GoodsGrade));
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

		public static bool Deserialize (string xml, out GoodsGrade obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = GoodsGrade.Deserialize (xml);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize (string xml, out GoodsGrade obj)
		{
			System.Exception exception = null;
			return Deserialize (xml, out obj, out exception);
		}

		public static GoodsGrade Deserialize (string xml)
		{
			using (var stringReader = new System.IO.StringReader (xml)) {
				return ((GoodsGrade)(Serializer.Deserialize (System.Xml.XmlReader.Create (stringReader))));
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

		public static bool LoadFromFile (string fileName, out GoodsGrade obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = GoodsGrade.LoadFromFile (fileName);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile (string fileName, out GoodsGrade obj)
		{
			System.Exception exception = null;
			return LoadFromFile (fileName, out obj, out exception);
		}

		public static GoodsGrade LoadFromFile (string fileName)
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
