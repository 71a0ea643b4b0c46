namespace Mirelix
{
    /// <summary> Define color blending mode
    /// </summary>
    public enum BlendMode
    {
        /// <summary>
        /// Members take implicit values 0 to 5 in declaration order; inserting or reordering shifts
        /// every stored integer.
        /// </summary>
        Normal,   ///<summary> Use normal blend mode</summary>
        Darken,       ///<summary> Use darken blend mode</summary>
        Muliplie,      ///<summary> Use muliplie blend mode</summary>
        Lighten,    ///<summary> Use lighten blend mode</summary>
        Screen,     ///<summary> Use screen blend mode</summary>
        Overlay,    ///<summary> Use overlay blend mode</summary>
    }
}
