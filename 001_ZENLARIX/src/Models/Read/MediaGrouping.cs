/*
 * Plain record tying group and media IDs to raw bytes, metadata text and an audit ID.
 */
using System;

namespace ZENLARIX.Models.Read;

public class MediaGrouping
{
    public Guid GroupID { get; set; }

    public Guid MediaID { get; set; }

    public byte[] Data { get; set; }

    public string MetaData { get; set; }

    public Guid AuditID { get; set; }
}
