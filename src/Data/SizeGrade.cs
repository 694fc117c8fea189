using System.Xml.Serialization;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class SizeGrade : EntityBase
	{
		private string abbreviationField;
		private int fromField;
		private int toField;

		public SizeGrade ()
		{
			this.abbreviationField = "";
			this.fromField = 0;
			this.toField = 0;
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string Abbreviation {
			get {
				return this.abbreviationField;
			}
			set {
				this.abbreviationField = value;
			}
		}

		/// <summary>Smallest diameter in cm.</summary>
		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (0)]
		public int From {
			get {
				return this.fromField;
			}
			set {
				this.fromField = value;
			}
		}

		/// <summary>Largest diameter in cm.</summary>
		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (0)]
		public int To {
			get {
				return this.toField;
			}
			set {
				this.toField = value;
			}
		}
	}
}
