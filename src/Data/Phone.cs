using System.Linq;
using System.Xml.Serialization;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	public class Phone : EntityBase
	{
		private string numberField;

		private PhoneConnectionEnum connectionField = PhoneConnectionEnum.Unknown;

		[XmlIgnore]
		public string NumberWithDigitsOnly { get { return new string ((Number ?? string.Empty).ToCharArray ().Where (c => char.IsDigit (c)).ToArray ()); } }

		public override string ToString ()
		{
			return string.Format ("{0} ({1})", Number, Connection);
		}

		public override bool Equals (object o)
		{
			var other = o as Phone;
			return other != null && Number == other.Number;
		}

		public override int GetHashCode ()
		{
			return (Number ?? string.Empty).GetHashCode ();
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		public string Number {
			get {
				return this.numberField;
			}
			set {
				this.numberField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (PhoneConnectionEnum.Unknown)]
		public PhoneConnectionEnum Connection {
			get {
				return this.connectionField;
			}
			set {
				this.connectionField = value;
			}
		}

		private static System.Xml.Serialization.XmlSerializer serializer;

		private static System.Xml.Serialization.XmlSerializer Serializer {
			get {
				if (serializer == null) {
					serializer = new System.Xml.Serialization.XmlSerializer (typeof(Phone));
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

		public static bool Deserialize (string xml, out Phone obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = Phone.Deserialize (xml);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize (string xml, out Phone obj)
		{
			System.Exception exception = null;
			return Deserialize (xml, out obj, out exception);
		}

		public static Phone Deserialize (string xml)
		{
			using (var stringReader = new System.IO.StringReader (xml)) {
				return ((Phone)(Serializer.Deserialize (System.Xml.XmlReader.Create (stringReader))));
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

		public static bool LoadFromFile (string fileName, out Phone obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = Phone.LoadFromFile (fileName);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile (string fileName, out Phone obj)
		{
			System.Exception exception = null;
			return LoadFromFile (fileName, out obj, out exception);
		}

		public static Phone LoadFromFile (string fileName)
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
