/*
 * Plain data holder for one connection entry. It mirrors the data row's columns, names Group and
 * SID as LogonGroup and Sid, and adds an IsLoadBalancing flag.
 */
namespace prilaTor.Helper.Sap.Models
{
  public sealed class SapConnectionEntry
  {
    public string Number { get; set; }
    public string Description { get; set; }
    public string ApplicationServer { get; set; }
    public string SystemNumber { get; set; }
    public string MessageServer { get; set; }
    public string LogonGroup { get; set; }
    public string Sid { get; set; }
    public string RouterString { get; set; }
    public string Origin { get; set; }
    public bool IsLoadBalancing { get; set; }
  }
}
