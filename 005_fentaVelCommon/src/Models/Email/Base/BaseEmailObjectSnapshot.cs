using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Email.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Base
{
    /// <summary>A base email snapshot.</summary>
    public abstract class BaseEmailObjectSnapshot : BaseValidatableObjectSnapshot, IEmailObjectSnapshot
    {
        /// <summary>Constructor.</summary>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <param name="obj">The object.</param>
        protected BaseEmailObjectSnapshot(IEmailObject obj) : base(obj)
        { }
    }
}
