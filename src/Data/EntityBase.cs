using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace HauRueck.Data
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
  [Serializable]
  [DesignerCategory("code")]
  [XmlInclude(typeof(NameAbbreviationPairBase))]
  public abstract class EntityBase
  {
    private string noteField;

    /// <remarks/>
    [XmlAttribute]
    public string Note
    {
      get { return noteField; }
      set { noteField = value; }
    }

    #region Serialize/Deserialize
    /// <summary>
    /// Serializes current EntityBase object into an XML document
    /// </summary>
    /// <returns>string XML value</returns>
    public virtual string Serialize()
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
    /// Deserializes workflow markup into an EntityBase object
    /// </summary>
    /// <param name="xml">string workflow markup to deserialize</param>
    /// <param name="obj">Output EntityBase object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool Deserialize(string xml, out EntityBase obj, out System.Exception exception)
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
    /// Deserializes workflow markup into an EntityBase object
    /// </summary>
    /// <param name="xml">string workflow markup to deserialize</param>
    /// <param name="obj">Output EntityBase object</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool Deserialize(string xml, out EntityBase obj)
    {
      System.Exception exception = null;
      return Deserialize(xml, out obj, out exception);
    }

    public static EntityBase Deserialize(string xml)
    {
      StringReader stringReader = null;
      try
      {
        stringReader = new StringReader(xml);
        return (EntityBase)Serializer.Deserialize(XmlReader.Create(stringReader));
      }
      finally
      {
        if (stringReader != null) { stringReader.Dispose(); }
      }
    }

    /// <summary>
    /// Serializes current EntityBase object into file
    /// </summary>
    /// <param name="fileName">full path of outupt xml file</param>
    /// <param name="exception">output Exception value if failed</param>
    /// <returns>true if can serialize and save into file; otherwise, false</returns>
    public virtual bool SaveToFile(string fileName, out System.Exception exception)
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

    public virtual void SaveToFile(string fileName)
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
    /// Deserializes xml markup from file into an EntityBase object
    /// </summary>
    /// <param name="fileName">string xml file to load and deserialize</param>
    /// <param name="obj">Output EntityBase object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool LoadFromFile(string fileName, out EntityBase obj, out System.Exception exception)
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
    /// Deserializes xml markup from file into an EntityBase object
    /// </summary>
    /// <param name="fileName">string xml file to load and deserialize</param>
    /// <param name="obj">Output EntityBase object</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool LoadFromFile(string fileName, out EntityBase obj)
    {
      System.Exception exception = null;
      return LoadFromFile(fileName, out obj, out exception);
    }

    public static EntityBase LoadFromFile(string fileName)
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
        if (serializer == null) { serializer = new XmlSerializer(typeof(EntityBase)); }
        return serializer;
      }
    }

    #endregion
  }
}
