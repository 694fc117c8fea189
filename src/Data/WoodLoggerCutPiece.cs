using System;
using System.Xml.Serialization;
using Util.M4A.Geodetic;


namespace HauRueck.Data
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xsd2Code", "3.4.0.38968")]
	[System.SerializableAttribute]
	[System.Xml.Serialization.XmlTypeAttribute (AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute ("code")]
	public class WoodLoggerCutPiece : EntityBase, IGeodetic
	{
		private string guidField;
		private int numberField;
		private GoodsGrade goodsGradeField;
		private int amountField;
		private int lengthField;
		private int diameterField;
		private bool isFetchedField;
		private double latField;
		private double longField;

		[XmlIgnore]
		public WoodLoggerOrderPosition OwnerOrderPosition { get; set; }

		[XmlIgnore]
		public bool HasValidGeoCoordinates { get { return !(Lat == 0 && Long == 0); } }

		/// <summary>
		/// Amount x Diameter² x Length, in cm³; times π/4·1E-06 it gives the solid cubic metres.
		/// </summary>
		[XmlIgnore]
		public long SolidCubicMeterWithoutFactor_PI_BY_4E6 { get { return (long)Amount * Diameter * Diameter * Length; } }

		[XmlIgnore]
		public double SolidCubicMeter { get { return Math.PI / 4.0 * 1E-06 * SolidCubicMeterWithoutFactor_PI_BY_4E6; } }

		public WoodLoggerCutPiece ()
		{
			this.guidField = "";
			this.goodsGradeField = new GoodsGrade ();
			this.isFetchedField = false;
			this.latField = 0;
			this.longField = 0;
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute ("")]
		public string Guid {
			get {
				return this.guidField;
			}
			set {
				this.guidField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		public int Number {
			get {
				return this.numberField;
			}
			set {
				this.numberField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute (Order = 0)]
		public GoodsGrade GoodsGrade {
			get {
				return this.goodsGradeField;
			}
			set {
				this.goodsGradeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		public int Amount {
			get {
				return this.amountField;
			}
			set {
				this.amountField = value;
			}
		}

		/// <summary>Length in cm.</summary>
		[System.Xml.Serialization.XmlAttributeAttribute]
		public int Length {
			get {
				return this.lengthField;
			}
			set {
				this.lengthField = value;
			}
		}

		/// <summary>Diameter in cm.</summary>
		[System.Xml.Serialization.XmlAttributeAttribute]
		public int Diameter {
			get {
				return this.diameterField;
			}
			set {
				this.diameterField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute (false)]
		public bool IsFetched {
			get {
				return this.isFetchedField;
			}
			set {
				this.isFetchedField = value;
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
	}
}
