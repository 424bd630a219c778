using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace fentaVel.Common.Models.Endpoint.Helper
{
    /// <summary>
    /// The PortSharingEnabled of the .NET Framework <see cref="NetTcpBinding"/>, which System.ServiceModel.NetTcp lacks.
    /// Port sharing only concerns a listening service; the .NET client binding does not listen,
    /// so the value is kept with the binding and changes nothing else.
    /// </summary>
    public static class NetTcpBindingPortSharingExtension
    {
        private static readonly ConditionalWeakTable<NetTcpBinding, object> PortSharingEnabledValues = new ConditionalWeakTable<NetTcpBinding, object>();

        extension(NetTcpBinding binding)
        {
            public bool PortSharingEnabled
            {
                get => PortSharingEnabledValues.TryGetValue(binding, out var value) && (bool)value;
                set => PortSharingEnabledValues.AddOrUpdate(binding, value);
            }
        }
    }
}
