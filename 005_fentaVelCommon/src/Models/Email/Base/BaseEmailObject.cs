using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Email.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Base
{
    /// <summary>A base email object.</summary>
    public abstract class BaseEmailObject : BaseValidatableObject, IEmailObject
    {
        protected BaseEmailObject(Guid objectId) : base(objectId)
        { }


        /// <summary>Constructor.</summary>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <param name="snapshot">The snapshot.</param>
        protected BaseEmailObject(IEmailObjectSnapshot snapshot) : base(snapshot)
        { }
    }
}
