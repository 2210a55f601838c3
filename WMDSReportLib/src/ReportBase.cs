/*
 * Holds a report's output path and optional title, and lets subclasses delete any existing file at
 * that path (ClearFile) before creating it anew (GetFileStream).
 */
using System;
using System.IO;

namespace WMDSReportLib.core
{
  public abstract class ReportBase
  {
    public string Title_Report { get; set; }
    //
    public string FileName { get; protected set; }
    //
    public ReportBase(string fileName)
    {
      FileName = fileName;
    }
    //
    public string GetTitle()
    {
      // A missing title becomes an empty string, so callers never get null.
      if (Title_Report == null)
      {
        return "";
      }
      else
      {
        return Title_Report;
      }
    }
    //
    protected bool ClearFile()
    {
      try
      {
        if (File.Exists(FileName))
        {
          File.Delete(FileName);
        }
        return true;
      }
      catch (Exception)
      {
      }
      return false;
    }
    protected FileStream GetFileStream()
    {
      try
      {
        // CreateNew throws if the file already exists, and that failure becomes null, so ClearFile
        // has to run first.
        return new FileStream(FileName, FileMode.CreateNew);
      }
      catch (Exception)
      {
      }
      return null;
    }
  }
}
