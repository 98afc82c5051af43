/*
 * Data contract with one nullable BUSINESS_DATE member, which may be left unset.
 */
using System;
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "CIABusinessDate")]
    public class CIABusinessDate: Model
    {
        [DataMember]
        public DateTime? BUSINESS_DATE { get; set; }
    }
}
