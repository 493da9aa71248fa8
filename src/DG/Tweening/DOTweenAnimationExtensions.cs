using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Additional methods and properties used by DOTween to work.
    /// Use this file for components and properties you want to animate that don't provide their target parent component
    /// </summary>
    public static class DOTweenAnimationExtensions
    {
        #region Symmetric extensions

        /// <param name="t">Component</param>
        /// <typeparam name="T">Type</typeparam>
        public static bool IsSameOrSubclassOf<T>(this Component t)
        {
            // True when t is T, derives from T or implements interface T; a null component gives
            // false.
            return t is T;
        }

        #endregion

    }
}
