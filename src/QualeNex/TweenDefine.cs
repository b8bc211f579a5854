/*
 * Declares an empty TweenDefine class with no members in QualeNex.
 */
using UnityEngine;

namespace QualeNex
{
    public class TweenDefine
    {
    }
}
