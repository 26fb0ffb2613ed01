/*
 * Holds one user transform for an analog input: the formula kind, coefficients A, B and C, the
 * source columns x, y and z, the target column, and whether it was found applicable.
 */
using CyvaLix.DataTransform.Interfaces;

namespace CyvaLix.DataTransform.Class
{
    class AnalogDataTransform : IDataTransform
    {
        /// <summary>
        /// Defaults to no formula and the Zero target, which the applicability check skips, so a
        /// new transform stays unapplied.
        /// </summary>
        public AnalogDataTransform()
           : base()
        {
            transformType = DataTransformType._none;
            A = 0;
            B = 0;
            C = 0;
            targetColumn = Database.Column.Zero;
        }

        #region IDataTransform Members

        public DataTransformType transformType { get; set; }

        public float A { get; set; }

        public float B { get; set; }

        public float C { get; set; }

        public Database.Column x { get; set; }

        public Database.Column y { get; set; }

        public Database.Column z { get; set; }

        public Database.Column targetColumn { get; set; }

        public bool applied { get; set; }
        #endregion
    }
}
