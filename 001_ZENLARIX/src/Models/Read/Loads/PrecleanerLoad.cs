/*
 * Extends Load with a change-checked collection of tank assignments.
 */
using System.Collections.Generic;
using ZENLARIX.Models.Write.Plants;
using BriteLor;

namespace ZENLARIX.Models.Read.Loads
{
    public class PrecleanerLoad : Load 
    {
        /// <summary>
        /// Plants resolves to ZENLARIX.Models.Read.Plants through the enclosing namespace, before
        /// the Write.Plants using directive is consulted.
        /// </summary>
        private IEnumerable<Plants.TankAssignment> _TankAssignments;
        public IEnumerable<Plants.TankAssignment> TankAssignments
        {
            get { return this._TankAssignments; }
            set
            {
                if (object.Equals(this._TankAssignments, value))
                    return;
                this._TankAssignments = value;
                NotifyPropertyChanged("TankAssignments");
            }
        }

    }
}
