namespace fentaVel.Common.Models.DownloadRequest
{
    using fentaVel.Common.Models.DownloadRequest;
    using fentaVel.Common.Models.DownloadRequest.Base;
    using fentaVel.Common.Models.DownloadRequest.DefaultValues;
    using fentaVel.Common.Models.DownloadRequest.Interfaces;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;
    using fentaVel.Common.Models.DownloadRequest.Validators;
    using fentaVel.Common.Models.Extensions;
    using fentaVel.Common.Models.Interfaces;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Collections;
    using fentaVel.Common.Models.PackageDataStructures.Interfaces;
    using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Fabrica generadora de distintos objetos de
    /// <see cref="DownloadRequest"/>
    /// </summary>
    public static partial class DownloadRequestFactory
    {
        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestPredefinedFilterSnapshot"/>
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterSnapshotImpl :
            BaseDownloadRequestFilterSnapshot,
            IDownloadRequestPredefinedFilterSnapshot,
            IEquatable<IDownloadRequestPredefinedFilterSnapshot>
        {
            /// <summary>
            /// Constructor a partir de
            /// <see cref="IDownloadRequestPredefinedFilter"/>
            /// </summary>
            /// <param name="obj">Objeto</param>
            internal DownloadRequestPredefinedFilterSnapshotImpl(
                IDownloadRequestPredefinedFilter obj) : base(obj)
            {
                InputDataTemplateId = obj.InputDataTemplateId;
                FilterClause = obj.FilterClause;
                Settings = obj.Settings.AsImmutable();
            }

            /// <summary>
            /// Id de la plantilla de entrada
            /// </summary>
            public string InputDataTemplateId { get; }

            /// <summary>
            /// Clausula de filtrado
            /// </summary>
            public EFilterClause FilterClause { get; }

            /// <summary>
            /// Configuracion
            /// </summary>
            public IDownloadRequestPredefinedFilterSettingsSnapshot Settings { get; }

            /// <summary>
            /// Tipo <see cref="EFilterType"/>
            /// </summary>
            public override EFilterType FilterType => EFilterType.Predefined;

            /// <summary>
            /// Obtiene un objecto por su id único
            /// </summary>
            /// <param name="objectId">Id del objeto a obtener</param>
            /// <returns>Nulo si no es está dentro de ninguna configuración de objeto, el objeto en caso contrario</returns>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                if (Settings.GetObjectByObjectId(objectId) is IImmutableObject immutableObject)
                {
                    return immutableObject;
                }

                return null;
            }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterSnapshot"/>
            /// </summary>
            /// <returns>Snapshot convertido</returns>
            public IDownloadRequestPredefinedFilter ToMutableObject() =>
                new DownloadRequestPredefinedFilterImpl(this);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public void ToMutableObject(out IDownloadRequestPredefinedFilter mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterSnapshot.Equals(object)"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestPredefinedFilterSnapshot);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilter"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestPredefinedFilterSnapshot obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Devuelve la representación de cadena del objeto actual.
            /// </summary>
            /// <returns>Representación en cadena del objeto.</returns>
            public override string ToString() =>
                nameof(IDownloadRequestPredefinedFilterSnapshot) + '[' +
                FormattableString.Invariant($"{nameof(ObjectId)}={ObjectId},") +
                FormattableString.Invariant($"{nameof(FilterType)}={FilterType},") +
                FormattableString.Invariant($"{nameof(DataType)}={DataType},") +
                $"{nameof(Name)}={Name}," +
                FormattableString.Invariant($"{nameof(FilterClause)}={FilterClause},") +
                FormattableString.Invariant($"{nameof(Scope)}={Scope},") +
                FormattableString.Invariant($"{nameof(IsRequired)}={IsRequired},") +
                FormattableString.Invariant($"{nameof(Settings)}={Settings},") +
                $"{nameof(InputDataTemplateId)}={InputDataTemplateId}" +
                ']';
        }

        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestPredefinedFilterAllSettings"/>
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterAllSettingsImpl :
            BaseDownloadRequestPredefinedFilterSettings,
            IDownloadRequestPredefinedFilterAllSettings,
            IEquatable<IDownloadRequestPredefinedFilterAllSettings>
        {
            /// <summary>
            /// Constructor vacío
            /// </summary>
            /// <param name="objectId">Id del objeto</param>
            public DownloadRequestPredefinedFilterAllSettingsImpl(Guid objectId) :
                base(objectId)
            {
            }

            /// <summary>
            /// Constructor vacío
            /// </summary>
            public DownloadRequestPredefinedFilterAllSettingsImpl() :
                this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Constructor a partiendo de una instantanea
            /// </summary>
            /// <param name="snapshot">Instantanea</param>
            internal DownloadRequestPredefinedFilterAllSettingsImpl(
                IDownloadRequestPredefinedFilterAllSettingsSnapshot snapshot) :
                base(snapshot)
            {
            }

            /// <summary>
            /// Tipo de configuración
            /// </summary>
            public override EPredefinedFilterSettings SettingsType => EPredefinedFilterSettings.All;

            /// <summary>
            /// Validate.
            /// </summary>
            public override void Validate() =>
                DownloadRequestPredefinedFilterAllSettingsValidator.Validate(this);

            /// <summary>
            /// Convierte este objeto en un snapshot
            /// </summary>
            /// <returns>Snapshot del objeto</returns>
            public new IDownloadRequestPredefinedFilterAllSettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestPredefinedFilterAllSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// Convierte este objeto en un snapshot
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public override void ToImmutable(out IDownloadRequestPredefinedFilterSettingsSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettings"/>
            /// <paramref name="immutable"/>
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public void ToImmutable(out IDownloadRequestPredefinedFilterAllSettingsSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettings"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestPredefinedFilterAllSettings);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettings"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestPredefinedFilterAllSettings obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Devuelve la representación de cadena del objeto actual.
            /// </summary>
            /// <returns>Representación en cadena del objeto.</returns>
            public override string ToString() =>
                $"{nameof(IDownloadRequestPredefinedFilterAllSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}" +
                ']';
        }

        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot"/>
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterAllSettingsSnapshotImpl :
            BaseDownloadRequestPredefinedFilterSettingsSnapshot,
            IDownloadRequestPredefinedFilterAllSettingsSnapshot,
            IEquatable<IDownloadRequestPredefinedFilterAllSettingsSnapshot>
        {
            /// <summary>
            /// Constructor a partir de
            /// <see cref="IDownloadRequestPredefinedFilterAllSettings"/>
            /// </summary>
            /// <param name="obj">Objeto</param>
            internal DownloadRequestPredefinedFilterAllSettingsSnapshotImpl(
                IDownloadRequestPredefinedFilterAllSettings obj) : base(obj)
            {
            }

            /// <summary>
            /// Tipo de configuración
            /// </summary>
            public override EPredefinedFilterSettings SettingsType => EPredefinedFilterSettings.All;

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot"/>
            /// </summary>
            /// <returns>Snapshot convertido</returns>
            public IDownloadRequestPredefinedFilterAllSettings ToMutableObject() =>
                new DownloadRequestPredefinedFilterAllSettingsImpl(this);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public override void ToMutableObject(out IDownloadRequestPredefinedFilterSettings mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public void ToMutableObject(out IDownloadRequestPredefinedFilterAllSettings mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot.Equals(object)"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestPredefinedFilterAllSettingsSnapshot);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterAllSettingsSnapshot"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestPredefinedFilterAllSettingsSnapshot obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Devuelve la representación de cadena del objeto actual.
            /// </summary>
            /// <returns>Representación en cadena del objeto.</returns>
            public override string ToString() =>
                $"{nameof(IDownloadRequestPredefinedFilterAllSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}" +
                ']';
        }

        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestPredefinedFilterDiscreteSettings"/>
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterDiscreteSettingsImpl :
            BaseDownloadRequestPredefinedFilterSettings,
            IDownloadRequestPredefinedFilterDiscreteSettings,
            IEquatable<IDownloadRequestPredefinedFilterDiscreteSettings>
        {
            /// <summary>
            /// Collección de valores.
            /// </summary>
            private StringFilterValuesCollection ValuesCollection { get; } = new StringFilterValuesCollection();

            /// <summary>
            /// Constructor vacío
            /// </summary>
            /// <param name="objectId">Id del objeto</param>
            public DownloadRequestPredefinedFilterDiscreteSettingsImpl(Guid objectId) :
                base(objectId)
            {
            }

            /// <summary>
            /// Constructor vacío
            /// </summary>
            public DownloadRequestPredefinedFilterDiscreteSettingsImpl() :
                this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Constructor a partiendo de una instantanea
            /// </summary>
            /// <param name="snapshot">Instantanea</param>
            internal DownloadRequestPredefinedFilterDiscreteSettingsImpl(
                IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot snapshot) :
                base(snapshot)
            {
                ValuesCollection.Add(snapshot.Values);
            }

            /// <summary>
            /// Valores
            /// </summary>
            public ReadOnlyCollection<string> Values => ValuesCollection.Values;

            /// <summary>
            /// Tipo de configuración
            /// </summary>
            public override EPredefinedFilterSettings SettingsType => EPredefinedFilterSettings.Discrete;

            /// <summary>
            /// Agrega un valor final admitido
            /// </summary>
            /// <param name="value">Nuevo valor admitido</param>
            public void Add(string value) => ValuesCollection.Add(value);

            /// <summary>
            /// Agrega valores finales admitidos
            /// </summary>
            /// <param name="values">Lista de nuevos valores admitidos</param>
            public void Add(IList<string> values) => ValuesCollection.Add(values);

            /// <summary>
            /// Agrega un valor final admitido en el estado "stable"
            /// </summary>
            /// <param name="value">Nuevo valor admitido</param>
            public void AddStable(string value) => ValuesCollection.AddStable(value);

            /// <summary>
            /// Agrega valores finales admitidos en el estado "stable"
            /// </summary>
            /// <param name="values">Lista de nuevos valores admitidos</param>
            public void AddStable(IList<string> values) => ValuesCollection.AddStable(values);

            /// <summary>
            /// Inserta un nuevo valor en un índice especificado
            /// </summary>
            /// <param name="index">Índice donde insertar</param>
            /// <param name="value">Nuevo valor admitido</param>
            public void InsertAt(int index, string value) => ValuesCollection.InsertAt(index, value);

            /// <summary>
            /// Elimina un valor final admitido
            /// </summary>
            /// <param name="value">Valor admitido a eliminar</param>
            public void Remove(string value) => ValuesCollection.Remove(value);

            /// <summary>
            /// Elimina valores finales admitidos
            /// </summary>
            /// <param name="values">Lista de valores admitidos a eliminar</param>
            public void Remove(IList<string> values) => ValuesCollection.Remove(values);

            /// <summary>
            /// Elimina un valor final admitido en un índice especificado
            /// </summary>
            /// <param name="index">Índice del valor admitido a eliminar</param>
            public void RemoveAt(int index) => ValuesCollection.RemoveAt(index);

            /// <summary>
            /// Elimina todos los valores admitidos
            /// </summary>
            public void Clear() => ValuesCollection.Clear();

            /// <summary>
            /// Se asegura de que el estado es válido.
            /// </summary>
            public override void Validate() =>
                DownloadRequestPredefinedFilterDiscreteSettingsValidator.Validate(this);

            /// <summary>
            /// Convierte este objeto en un snapshot
            /// </summary>
            /// <returns>Snapshot del objeto</returns>
            public new IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestPredefinedFilterDiscreteSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// Convierte este objeto en un snapshot
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public override void ToImmutable(out IDownloadRequestPredefinedFilterSettingsSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettings"/>
            /// <paramref name="immutable"/>
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public void ToImmutable(out IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettings"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestPredefinedFilterDiscreteSettings);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettings"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestPredefinedFilterDiscreteSettings obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Devuelve la representación de cadena del objeto actual.
            /// </summary>
            /// <returns>Representación en cadena del objeto.</returns>
            public override string ToString() =>
                $"{nameof(IDownloadRequestPredefinedFilterDiscreteSettings)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(Values)}={Values.Count}" +
                ']';
        }

        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot"/>
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterDiscreteSettingsSnapshotImpl :
            BaseDownloadRequestPredefinedFilterSettingsSnapshot,
            IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot,
            IEquatable<IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot>
        {
            /// <summary>
            /// Constructor a partir de
            /// <see cref="IDownloadRequestPredefinedFilterDiscreteSettings"/>
            /// </summary>
            /// <param name="obj">Objeto</param>
            internal DownloadRequestPredefinedFilterDiscreteSettingsSnapshotImpl(
                IDownloadRequestPredefinedFilterDiscreteSettings obj) : base(obj)
            {
                Values = new ReadOnlyCollection<string>(obj.Values);
            }

            /// <summary>
            /// Valores
            /// </summary>
            public ReadOnlyCollection<string> Values { get; }

            /// <summary>
            /// Tipo de configuración
            /// </summary>
            public override EPredefinedFilterSettings SettingsType => EPredefinedFilterSettings.Discrete;

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot"/>
            /// </summary>
            /// <returns>Snapshot convertido</returns>
            public IDownloadRequestPredefinedFilterDiscreteSettings ToMutableObject() =>
                new DownloadRequestPredefinedFilterDiscreteSettingsImpl(this);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public override void ToMutableObject(out IDownloadRequestPredefinedFilterSettings mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot"/>
            /// <paramref name="mutableObject"/>
            /// </summary>
            /// <param name="mutableObject">Snapshot convertido</param>
            public void ToMutableObject(out IDownloadRequestPredefinedFilterDiscreteSettings mutableObject) =>
                mutableObject = ToMutableObject();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot.Equals(object)"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();

            /// <summary>
            /// Devuelve la representación de cadena del objeto actual.
            /// </summary>
            /// <returns>Representación en cadena del objeto.</returns>
            public override string ToString() =>
                $"{nameof(IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot)}[" +
                $"{nameof(ObjectId)}={ObjectId}," +
                $"{nameof(SettingsType)}={SettingsType}," +
                $"{nameof(Values)}={Values.Count}" +
                ']';
        }

        /// <summary>
        /// Clase sellada
        /// para <see cref="IDownloadRequestScheduleFilter"/>
        /// </summary>
        private sealed partial class DownloadRequestScheduleFilterImpl :
            BaseDownloadRequestObject,
            IDownloadRequestScheduleFilter,
            IEquatable<IDownloadRequestScheduleFilter>
        {
            /// <summary>
            /// Campo de <see cref="Settings"/>
            /// </summary>
            private IDownloadRequestScheduleFilterSettings _settings;

            /// <summary>
            /// Constructor vacío
            /// </summary>
            /// <param name="objectId">Id del objeto</param>
            public DownloadRequestScheduleFilterImpl(Guid objectId) :
                base(objectId)
            {
                DataType = EFieldDataType.Date;
                Scope = EFilterScope.Global;
                FilterClause = EFilterClause.Between;
                IsRequired = false;
                Settings = DownloadRequestScheduleFilterDefaultValues.Settings;
            }

            /// <summary>
            /// Constructor vacío
            /// </summary>
            public DownloadRequestScheduleFilterImpl() :
                this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Constructor a partiendo de una instantanea
            /// </summary>
            /// <param name="snapshot">Instantanea</param>
            internal DownloadRequestScheduleFilterImpl(
                IDownloadRequestScheduleFilterSnapshot snapshot) :
                base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                Settings = snapshot.Settings.AsMutable();
            }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestFilter.Name"/>
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter.DataType"/>
            /// </summary>
            public EFieldDataType DataType { get; }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestFilter.Scope"/>
            /// </summary>
            public EFilterScope Scope { get; }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestFilter.IsRequired"/>
            /// </summary>
            public bool IsRequired { get; set; }

            /// <summary>
            /// <inheritdoc cref="IGetableFitlerClause.FilterClause"/>
            /// </summary>
            public EFilterClause FilterClause { get; }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter.Settings"/>
            /// </summary>
            public IDownloadRequestScheduleFilterSettings Settings
            {
                get => _settings;
                set
                {
                    _settings = value;
                    if (_settings == null)
                    {
                        return;
                    }

                    _settings.Parent = this;
                }
            }

            /// <summary>
            /// <inheritdoc cref="IFilterDataStructure.FilterType"/>
            /// </summary>
            public EFilterType FilterType => EFilterType.Schedule;

            /// <summary>
            /// Obtiene un objecto por su id único
            /// </summary>
            /// <param name="objectId">Id del objeto a obtener</param>
            /// <returns>Nulo si no es está dentro de ninguna configuración de objeto, el objeto en caso contrario</returns>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                if (Settings != null &&
                    Settings.GetObjectByObjectId(objectId) is IObject iObject)
                {
                    return iObject;
                }

                return null;
            }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// </summary>
            public override void Validate() =>
                DownloadRequestScheduleFilterValidator.Validate(this);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// </summary>
            /// <returns>Snapshot del objeto</returns>
            public new IDownloadRequestScheduleFilterSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestScheduleFilterSnapshotImpl(this);
            }

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// <paramref name="immutable"/>
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// <paramref name="immutable"/>
            /// </summary>
            /// <param name="immutable">Snapshot del objeto</param>
            public void ToImmutable(out IDownloadRequestScheduleFilterSnapshot immutable) =>
                immutable = ToImmutable();

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter.Equals(object)"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public override bool Equals(object obj) =>
                obj != null && Equals(obj as IDownloadRequestScheduleFilter);

            /// <summary>
            /// <inheritdoc cref="IDownloadRequestScheduleFilter"/>
            /// </summary>
            /// <param name="obj">Objeto a comparar</param>
            /// <returns>Verdadero si son iguales, falso en otro caso</returns>
            public bool Equals(IDownloadRequestScheduleFilter obj) =>
                obj != null && ObjectId.Equals(obj.ObjectId);

            /// <summary>
            /// Devuelve el código hash de la instancia.
            /// </summary>
            /// <returns>Un código hash de 32 bits.</returns>
            public override int GetHashCode() => ObjectId.GetHashCode();
        }
    }
}
