using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Email.Base;
using fentaVel.Common.Models.Email.Interfaces;
using fentaVel.Common.Models.Email.Validators;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email
{
    #region EmailFactory

    /// <summary>A email factory.</summary>
    public static class EmailFactory
    {
        /// <summary>The version.</summary>
        public const int Version = 2; // internal version number of the model


        /// <summary>Creates a new email object.</summary>
        /// <returns>A IEmail.</returns>
        public static IEmail Email()
        {
            return new EmailImpl();
        }


        /// <summary>Creates a new email object.</summary>
        /// <param name="objectId">Identifier for the object.</param>
        /// <returns>A IEmail.</returns>
        public static IEmail Email(Guid objectId)
        {
            return new EmailImpl(objectId);
        }

        #region EmailImpl

        /// <summary>An email impl.</summary>
        private sealed class EmailImpl : BaseEmailObject, IEmail
        {
            #region to mutable

            /// <summary>Constructor.</summary>
            /// <param name="objectId">Identifier for the object.</param>
            public EmailImpl(Guid objectId) : base(objectId)
            {
                this.Recipients = new List<string>();
            }

            public EmailImpl() : this(Guid.NewGuid()) { }

            /// <summary>Initializes a new instance of the <see cref="EmailImpl"/> class.</summary>
            /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
            /// <param name="snapshot">The snapshot object.</param>
            public EmailImpl(IEmailSnapshot snapshot) : base(snapshot)
            {
                this.UseEmailNotification = snapshot.UseEmailNotification;

                this.Server = snapshot.Server;
                this.Username = snapshot.Username;
                this.Password = snapshot.Password;
                this.Sender = snapshot.Sender;
                this.Subject = snapshot.Subject;

                this.Recipients = new List<string>();
                foreach (string recipient in snapshot.Recipients)
                {
                    this.Recipients.Add(recipient);
                }
            }
            #endregion


            /// <summary>Gets or sets a value indicating whether the use email notification.</summary>
            /// <value>true if use email notification, false if not.</value>
            public bool UseEmailNotification { get; set; }


            /// <summary>Gets or sets the server.</summary>
            /// <value>The server.</value>
            public string Server { get; set; }


            /// <summary>Gets or sets the username.</summary>
            /// <value>The username.</value>
            public string Username { get; set; }


            /// <summary>Gets or sets the password.</summary>
            /// <value>The password.</value>
            public string Password { get; set; }


            /// <summary>Gets or sets the sender.</summary>
            /// <value>The sender.</value>
            public string Sender { get; set; }


            /// <summary>Gets or sets the subject.</summary>
            /// <value>The subject.</value>
            public string Subject { get; set; }


            /// <summary>Gets or sets the recipients.</summary>
            /// <value>The recipients.</value>
            public List<string> Recipients { get; set; }


            /// <summary>Validates this object.</summary>
            /// <exception cref="ExporterException">Thrown when object specific validation fails.</exception>
            public override void Validate()
            {
                EmailValidator.Validate(this);
            }


            /// <summary>Converts this object to an immutable.</summary>
            /// <returns>This object as an IEmailSnapshot.</returns>
            public IEmailSnapshot ToImmutable()
            {
                Validate();
                return new EmailSnapshotImpl(this);
            }


            /// <summary>Converts a mutable to an immutable.</summary>
            /// <param name="immutable">[out] The mutable parameter converted to an immutable object.</param>
            public void ToImmutable(out IEmailSnapshot immutable)
            {
                immutable = ToImmutable();
            }


            /// <summary>Determines whether the specified object is equal to the current object.</summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
            public override bool Equals(object obj)
            {
                return ((obj != null) && (this.Equals(obj as IEmail)));
            }


            /// <summary>Determines whether the specified object is equal to the current object.</summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
            public bool Equals(IEmail obj)
            {
                return ((obj != null) && ((this.ObjectId.Equals(obj.ObjectId))));
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }


            /// <summary>Returns a string that represents the current object.</summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                return "IEmail[" + (string.Format("{0}={1},", ("ObjectId"), this.ObjectId)) +
                       (string.Format("{0}={1},", ("UseEmailNotification"), this.UseEmailNotification)) +
                       "Server=" + this.Server +
                       ",Username=" + this.Username +
                       ",Sender=" + this.Sender +
                       ",Subject=" + this.Subject + "," +
                       (string.Format("{0}={1}", ("Recipients"), this.Recipients.Count)) + "]";
            }
        }

        #endregion


        #region EmailSnapshotImpl

        /// <summary>An email snapshot impl.</summary>
        private sealed class EmailSnapshotImpl : BaseEmailObjectSnapshot, IEmailSnapshot
        {
            #region to immutable

            /// <summary>Initializes a new instance of the <see cref="EmailSnapshotImpl"/> class.</summary>
            /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
            /// <param name="mutableObject">The mutable object.</param>
            internal EmailSnapshotImpl(IEmail mutableObject) : base(mutableObject)
            {
                this.UseEmailNotification = mutableObject.UseEmailNotification;

                this.Server = mutableObject.Server;
                this.Username = mutableObject.Username;
                this.Password = mutableObject.Password;
                this.Sender = mutableObject.Sender;
                this.Subject = mutableObject.Subject;
                this.Recipients = new System.Collections.ObjectModel.ReadOnlyCollection<string>(mutableObject.Recipients);
            }
            #endregion


            /// <summary>Gets a value indicating whether the use email notification.</summary>
            /// <value>true if use email notification, false if not.</value>
            public bool UseEmailNotification { get; }


            /// <summary>Gets the server.</summary>
            /// <value>The server.</value>
            public string Server { get; }


            /// <summary>Gets the username.</summary>
            /// <value>The username.</value>
            public string Username { get; }


            /// <summary>Gets the password.</summary>
            /// <value>The password.</value>
            public string Password { get; }


            /// <summary>Gets the sender.</summary>
            /// <value>The sender.</value>
            public string Sender { get; }


            /// <summary>Gets the subject.</summary>
            /// <value>The subject.</value>
            public string Subject { get; }


            /// <summary>Gets the recipients.</summary>
            /// <value>The recipients.</value>
            public System.Collections.ObjectModel.ReadOnlyCollection<string> Recipients { get; }


            /// <summary>Converts this object to a mutable object.</summary>
            /// <returns>This object as an IEmail.</returns>
            public IEmail ToMutableObject()
            {
                return new EmailImpl(this);
            }


            /// <summary>Converts an immutable to a mutable object.</summary>
            /// <param name="mutableObject">[out] The immutable parameter converted to a mutable object.</param>
            public void ToMutableObject(out IEmail mutableObject)
            {
                mutableObject = ToMutableObject();
            }


            /// <summary>Determines whether the specified object is equal to the current object.</summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
            public override bool Equals(object obj)
            {
            
                return ((obj != null) && (this.Equals(obj as IEmailSnapshot)));
            }


            /// <summary>Determines whether the specified object is equal to the current object.</summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
            public bool Equals(IEmailSnapshot obj)
            {
       
                return ((obj != null) && ((this.ObjectId.Equals(obj.ObjectId))));
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }


            /// <summary>Returns a string that represents the current object.</summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                return
                    "IEmailSnapshot[" + (string.Format("{0}={1},", ("ObjectId"), this.ObjectId)) +
                    (string.Format("{0}={1},", ("UseEmailNotification"), this.UseEmailNotification)) +
                    "Server=" + this.Server +
                    ",Username=" + this.Username +
                    ",Sender=" + this.Sender +
                    ",Subject=" + this.Subject + "," +
                    (string.Format("{0}={1}", ("Recipients"), this.Recipients.Count)) + "]";
            }
        }
        #endregion
    }

    #endregion
}
