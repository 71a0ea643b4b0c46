/*
 * Declares an enum offering three object-collection choices: All, Volume and Children.
 */
using UnityEngine;

namespace UnityEngine.AI
{
    public enum CollectObjects
    {
        All,
            Volume,
            Children
    }
}
