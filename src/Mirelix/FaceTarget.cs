namespace Mirelix
{
    /// <summary> Describe target rendering
    /// </summary>
    public enum FaceTarget
    {
        /// <summary>
        /// Sprite is 0, so it is the default for an unset field.
        /// </summary>
        Sprite,  ///<summary>Sprite target rendering</summary>
        Font    ///<summary>Font target rendering</summary>
    }
}
