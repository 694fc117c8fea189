using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace HauRueck.Data
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [XmlRoot(Namespace = "", IsNullable = false)]
  public class Contact : EntityBase
  {
    #region Standard Values

    public static Contact Default
    {
      get
      {
        if (_default == null)
        {
          _default = new Contact { Name = "Allg. Notruf (DRK)", Note = "Standard-Notrufnummern" };
          _default.Phones.Add(new Phone { Number = "112", Connection = PhoneConnectionEnum.Fixed, Note = "Standard" });
          _default.Phones.Add(new Phone { Number = "911", Connection = PhoneConnectionEnum.Fixed, Note = "Alternative" });
        }
        return _default;
      }
    }
    private static Contact _default;

    #endregion

    private string nameField;

    private List<Phone> phonesField;

    public Contact()
    {
      phonesField = new List<Phone>();
    }

    /// <remarks/>
    [XmlElement(Order = 0)]
    public string Name
    {
      get { return nameField; }
      set { nameField = value; }
    }

    /// <remarks/>
    [XmlArray(Order = 1)]
    [XmlArrayItem("Phone", IsNullable = false)]
    public List<Phone> Phones
    {
      get { return phonesField; }
      set { phonesField = value; }
    }

    #region Serialize/Deserialize
    /// <summary>
    /// Serializes current Contact object into an XML document
    /// </summary>
    /// <returns>string XML value</returns>
    public new virtual string Serialize()
    {
      StreamReader streamReader = null;
      MemoryStream memoryStream = null;
      try
      {
        memoryStream = new MemoryStream();
        Serializer.Serialize(memoryStream, this);
        memoryStream.Seek(0, SeekOrigin.Begin);

        streamReader = new StreamReader(memoryStream);
        var xmlDocument = streamReader.ReadToEnd();
        return xmlDocument;
      }
      finally
      {
        if (streamReader != null) { streamReader.Dispose(); }
        if (memoryStream != null) { memoryStream.Dispose(); }
      }
    }

    /// <summary>
    /// Deserializes workflow markup into a Contact object
    /// </summary>
    /// <param name="xml">string workflow markup to deserialize</param>
    /// <param name="obj">Output Contact object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool Deserialize(string xml, out Contact obj, out System.Exception exception)
    {
      exception = null;
      obj = null;
      try
      {
        obj = Deserialize(xml);
        return true;
      }
      catch (System.Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    /// <summary>
    /// Deserializes workflow markup into a Contact object
    /// </summary>
    /// <param name="xml">string workflow markup to deserialize</param>
    /// <param name="obj">Output Contact object</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool Deserialize(string xml, out Contact obj)
    {
      System.Exception exception = null;
      return Deserialize(xml, out obj, out exception);
    }

    public new static Contact Deserialize(string xml)
    {
      StringReader stringReader = null;
      try
      {
        stringReader = new StringReader(xml);
        return (Contact)Serializer.Deserialize(XmlReader.Create(stringReader));
      }
      finally
      {
        if (stringReader != null) { stringReader.Dispose(); }
      }
    }

    /// <summary>
    /// Serializes current Contact object into file
    /// </summary>
    /// <param name="fileName">full path of outupt xml file</param>
    /// <param name="exception">output Exception value if failed</param>
    /// <returns>true if can serialize and save into file; otherwise, false</returns>
    public new virtual bool SaveToFile(string fileName, out System.Exception exception)
    {
      exception = null;
      try
      {
        SaveToFile(fileName);
        return true;
      }
      catch (System.Exception e)
      {
        exception = e;
        return false;
      }
    }

    public new virtual void SaveToFile(string fileName)
    {
      StreamWriter streamWriter = null;
      try
      {
        var xmlString = Serialize();
        var xmlFile = new FileInfo(fileName);
        streamWriter = xmlFile.CreateText();
        streamWriter.WriteLine(xmlString);
        streamWriter.Close();
      }
      finally
      {
        if (streamWriter != null) { streamWriter.Dispose(); }
      }
    }

    /// <summary>
    /// Deserializes xml markup from file into a Contact object
    /// </summary>
    /// <param name="fileName">string xml file to load and deserialize</param>
    /// <param name="obj">Output Contact object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool LoadFromFile(string fileName, out Contact obj, out System.Exception exception)
    {
      exception = null;
      obj = null;
      try
      {
        obj = LoadFromFile(fileName);
        return true;
      }
      catch (System.Exception ex)
      {
        exception = ex;
        return false;
      }
    }

    /// <summary>
    /// Deserializes xml markup from file into a Contact object
    /// </summary>
    /// <param name="fileName">string xml file to load and deserialize</param>
    /// <param name="obj">Output Contact object</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool LoadFromFile(string fileName, out Contact obj)
    {
      System.Exception exception = null;
      return LoadFromFile(fileName, out obj, out exception);
    }

    public new static Contact LoadFromFile(string fileName)
    {
      FileStream file = null;
      StreamReader sr = null;
      try
      {
        file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        sr = new StreamReader(file);
        var xmlString = sr.ReadToEnd();
        sr.Close();
        file.Close();

        return Deserialize(xmlString);
      }
      finally
      {
        if (file != null) { file.Dispose(); }
        if (sr != null) { sr.Dispose(); }
      }
    }
    #endregion

    #region Generic methods

    private static XmlSerializer serializer;

    private static XmlSerializer Serializer
    {
      get
      {
        if (serializer == null) { serializer = new XmlSerializer(typeof(Contact)); }
        return serializer;
      }
    }

    #endregion
  }
}
