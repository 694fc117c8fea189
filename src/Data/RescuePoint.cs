using System.IO;
using System.Xml.Serialization;
using Android.Locations;
using Util.M4A.Geodetic;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class RescuePoint : EntityBase, IGeodetic
	{
		private string idField;
		private string descriptionField;
		private double latField;
		private double longField;

		[XmlIgnore]
		public string District {
			get {
				if (Id == null) {
					return string.Empty;
				}
				return Id.Split (new [] { '-' }) [0];
			}
		}

		[XmlIgnore]
		public int Number {
			get {
				if (Id != null) {
					string [] parts = Id.Split (new [] { '-' });
					if (parts.Length >= 2) {
						string idNumberPart = parts [1];
						int idNumber;
						if (int.TryParse (idNumberPart, out idNumber)) {
							return idNumber;
						}
					}
				}
				return 0;
			}
		}

		[XmlIgnore]
		public bool HasValidGeoCoordinates { get { return !(Lat == 0 && Long == 0); } }

		[XmlIgnore]
		public int CoarseDistance { get; set; }

		public Location GetGpsLocation ()
		{
			return new Location ("gps")
			{
				Longitude = this.Long, Latitude = this.Lat
			};
		}

		public override string ToString ()
		{
			return string.Format ("{0}: {1}", Id ?? string.Empty, Description ?? string.Empty);
		}

		public override bool Equals (object obj)
		{
			var o = obj as RescuePoint;
			return o != null && Id == o.Id;
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}

		public RescuePoint ()
		{
			this.idField = "";
			this.descriptionField = "";
			this.latField = 0;
			this.longField = 0;
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (0)]
		public double Lat {
			get {
				return this.latField;
			}
			set {
				this.latField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (0)]
		public double Long {
			get {
				return this.longField;
			}
			set {
				this.longField = value;
			}
		}


		private static System.Xml.Serialization.XmlSerializer serializer;

		private static System.Xml.Serialization.XmlSerializer Serializer {
			get {
				if (serializer == null) {
					serializer = new System.Xml.Serialization.XmlSerializer (typeof(RescuePoint));
				}
				return serializer;
			}
		}

		public virtual string Serialize ()
		{
			using (var memoryStream = new MemoryStream ()) {
				Serializer.Serialize (memoryStream, this);
				memoryStream.Seek (0, SeekOrigin.Begin);
				using (var streamReader = new StreamReader (memoryStream)) {
					return streamReader.ReadToEnd ();
				}
			}
		}

		public static bool Deserialize (string xml, out RescuePoint obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = RescuePoint.Deserialize (xml);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize (string xml, out RescuePoint obj)
		{
			System.Exception exception = null;
			return Deserialize (xml, out obj, out exception);
		}

		public static RescuePoint Deserialize (string xml)
		{
			using (var stringReader = new StringReader (xml)) {
				return ((RescuePoint)(Serializer.Deserialize (System.Xml.XmlReader.Create (stringReader))));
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
			using (var streamWriter = new StreamWriter (fileName)) {
				streamWriter.WriteLine (Serialize ());
			}
		}

		public static bool LoadFromFile (string fileName, out RescuePoint obj, out System.Exception exception)
		{
			exception = null;
			obj = null;
			try {
				obj = RescuePoint.LoadFromFile (fileName);
				return true;
			} catch (System.Exception ex) {
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile (string fileName, out RescuePoint obj)
		{
			System.Exception exception = null;
			return LoadFromFile (fileName, out obj, out exception);
		}

		public static RescuePoint LoadFromFile (string fileName)
		{
			using (var fs = new FileStream (fileName, FileMode.Open, FileAccess.Read))
			using (var streamReader = new StreamReader (fs)) {
				var xml = streamReader.ReadToEnd ();
				streamReader.Close ();
				fs.Close ();
				return Deserialize (xml);
			}
		}
	}
}
