using System.Xml.Serialization;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class WorkingArea : EntityBase
	{
		private string forestDistrictField;
		private string sectionField;

		public override bool Equals (object obj)
		{
			var o = obj as WorkingArea;
			return o != null && ForestDistrict == o.ForestDistrict && Section == o.Section;
		}

		public override int GetHashCode ()
		{
			return (ForestDistrict ?? string.Empty).GetHashCode () ^ (Section ?? string.Empty).GetHashCode ();
		}

		public WorkingArea ()
		{
			this.forestDistrictField = "";
			this.sectionField = "";
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string ForestDistrict {
			get {
				return this.forestDistrictField;
			}
			set {
				this.forestDistrictField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string Section {
			get {
				return this.sectionField;
			}
			set {
				this.sectionField = value;
			}
		}
	}
}
