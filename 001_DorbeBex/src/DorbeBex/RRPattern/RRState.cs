/*
 * Holds three optional state callbacks for init, update and finalize, stored in public fields that
 * can still be replaced after construction.
 */
using System;
using UnityEngine;

using System;

namespace DorbeBex.RRPattern
{
    public class RRState
    {
        #region Public Members

        public Action InitMethod;
        public Action UpdateMethod;
        public Action FinalizeMethod;

        #endregion


        /// <summary>
        /// Any callback that is omitted stays null, and invoking a null Action throws
        /// NullReferenceException.
        /// </summary>
        public RRState(Action aInitMethod = null, Action aUpdateMethod = null, Action aFinalizeMethod = null)
        {
            this.InitMethod = aInitMethod;
            this.UpdateMethod = aUpdateMethod;
            this.FinalizeMethod = aFinalizeMethod;
        }
    }
}
