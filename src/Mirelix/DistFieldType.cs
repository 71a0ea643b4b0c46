namespace Mirelix
{
    /// <summary>Describe distance field type</summary>
    public enum DistFieldType
    {
        /// <summary>
        /// Values 0, 1, 2 follow declaration order; append new types at the end.
        /// </summary>
        EDT,  ///<summary>Euclidan distance field calculation</summary>
        MDT, ///<summary>Manhattan distance</summary>
        CDT ///<summary>Chebyshow distance</summary>
    }
}
