/*
 * Plain data holder for signature ImageData bytes, its Width and Height and a DTS DateTimeOffset,
 * with no change notification.
 */
using System;

namespace ZENLARIX.Models.Read.Biometrics
{
    public class Signature
    {
        #region Properties

        public Byte[] ImageData { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public DateTimeOffset DTS { get; set; }

        #endregion
    }
}
