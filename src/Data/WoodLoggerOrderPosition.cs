using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;


namespace HauRueck.Data
{
	/// <summary>
	/// One order position; one XML file each, at FullXmlFileName.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class WoodLoggerOrderPosition : EntityBase
	{
		private DateTime dateTimeRetrievedField;
		private string forestHoldingField;
		private bool isCheckedField;
		private WorkingArea workingAreaField;
		private Lumber lumberField;
		private SizeGrade sizeGradeField;
		private RescuePoint rescuePointField;
		private List<Contact> contactsField;
		private List<WoodLoggerCutPiece> woodLoggerCutPiecesField;

		/// <summary>
		/// The file's path; not part of the XML.
		/// </summary>
		[XmlIgnore]
		public string FullXmlFileName { get; set; }

		public WoodLoggerOrderPosition ()
		{
			this.forestHoldingField = "";
			this.isCheckedField = false;
			this.workingAreaField = new WorkingArea ();
			this.lumberField = new Lumber ();
			this.sizeGradeField = new SizeGrade ();
			this.rescuePointField = new RescuePoint ();
			this.contactsField = new List<Contact> ();
			this.woodLoggerCutPiecesField = new List<WoodLoggerCutPiece> ();
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		public DateTime DateTimeRetrieved {
			get {
				return this.dateTimeRetrievedField;
			}
			set {
				this.dateTimeRetrievedField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string ForestHolding {
			get {
				return this.forestHoldingField;
			}
			set {
				this.forestHoldingField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (false)]
		public bool IsChecked {
			get {
				return this.isCheckedField;
			}
			set {
				this.isCheckedField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute (Order = 0)]
		public WorkingArea WorkingArea {
			get {
				return this.workingAreaField;
			}
			set {
				this.workingAreaField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute (Order = 1)]
		public Lumber Lumber {
			get {
				return this.lumberField;
			}
			set {
				this.lumberField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute (Order = 2)]
		public SizeGrade SizeGrade {
			get {
				return this.sizeGradeField;
			}
			set {
				this.sizeGradeField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute (Order = 3)]
		public RescuePoint RescuePoint {
			get {
				return this.rescuePointField;
			}
			set {
				this.rescuePointField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute (Order = 4)]
		[System.Xml.Serialization.XmlArrayItemAttribute ("Contact", IsNullable = false)]
		public List<Contact> Contacts {
			get {
				return this.contactsField;
			}
			set {
				this.contactsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute (Order = 5)]
		[System.Xml.Serialization.XmlArrayItemAttribute ("WoodLoggerCutPiece", IsNullable = false)]
		public List<WoodLoggerCutPiece> WoodLoggerCutPieces {
			get {
				return this.woodLoggerCutPiecesField;
			}
			set {
				this.woodLoggerCutPiecesField = value;
			}
		}


		private static System.Xml.Serialization.XmlSerializer serializer;

		private static System.Xml.Serialization.XmlSerializer Serializer {
			get {
				if (serializer == null) {
					serializer = new System.Xml.Serialization.XmlSerializer (typeof(WoodLoggerOrderPosition));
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

		/// <summary>
		/// Reads an order position kept at path; each cut piece knows its order position.
		/// </summary>
		public static WoodLoggerOrderPosition Deserialize (string xml, string path)
		{
			WoodLoggerOrderPosition orderPosition;
			using (var stringReader = new StringReader (xml)) {
				orderPosition = (WoodLoggerOrderPosition)Serializer.Deserialize (System.Xml.XmlReader.Create (stringReader));
			}
			orderPosition.FullXmlFileName = path;
			foreach (var cutPiece in orderPosition.WoodLoggerCutPieces) {
				cutPiece.OwnerOrderPosition = orderPosition;
			}
			return orderPosition;
		}

		public static WoodLoggerOrderPosition Load (string path)
		{
			using (var streamReader = new StreamReader (path)) {
				return Deserialize (streamReader.ReadToEnd (), path);
			}
		}

		public void Save ()
		{
			using (var streamWriter = new StreamWriter (FullXmlFileName)) {
				streamWriter.WriteLine (Serialize ());
			}
		}

		public void Delete ()
		{
			File.Delete (FullXmlFileName);
		}
	}
}
