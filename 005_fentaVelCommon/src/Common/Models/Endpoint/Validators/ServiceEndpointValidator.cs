/*
 * Checks endpoint settings and throws an ExporterException carrying a specific error code and the
 * object id at the first failure. Validate checks an already typed endpoint: the host, then the
 * range of each port. The string overloads serve text input: they first parse the text, then apply
 * the same range check. A port is valid from 0 to 65535 inclusive.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Endpoint.Interfaces;

namespace fentaVel.Common.Models.Endpoint.Validators
{
    public static class ServiceEndpointValidator
    {
        /// <summary>
        /// The order is host, API port, then messaging port, so only the first problem is reported.
        /// The endpoint is dereferenced directly, so it must not be null.
        /// </summary>
        public static void Validate(IServiceEndpoint serviceEndpoint)
        {
            ValidateHost(serviceEndpoint.ObjectId, serviceEndpoint.Host);
            ValidateApiPortRange(serviceEndpoint.ObjectId, serviceEndpoint.ApiPort);
            ValidateMessagingPortRange(serviceEndpoint.ObjectId, serviceEndpoint.MessagingPort);
        }

        public static void ValidateHost(Guid objectId, string host)
        {
            // Null, empty and whitespace-only hosts all fail. The mutable endpoint trims the host
            // on set, so "  " arrives here as "" and is rejected.
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointHostIsNullOrWhitespace, objectId: objectId);
            }
        }

        private static bool IsPortRangeValid(int port)
        {
            // Zero is accepted. 65536 and any negative value are rejected.
            return (port >= 0 && port <= 65535);
        }

        public static void ValidateApiPort(Guid objectId, string apiPort)
        {
            /* First validate its really a port */
            int validatedApiPort = ValidateApiPortIsInt(objectId, apiPort);

            /* Second validate port range */
            ValidateApiPortRange(objectId, validatedApiPort);
        }

        /// <summary>
        /// Returns the parsed value for the range check that follows. Blank text and text that
        /// cannot be parsed share one error code.
        /// </summary>
        public static int ValidateApiPortIsInt(Guid objectId, string apiPort)
        {
            if (string.IsNullOrWhiteSpace(apiPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointApiPortMustBeInteger, objectId: objectId);
            }

            // "abc" fails here, and so does "4294967296", because it overflows int. "70000" parses
            // here and is rejected later with the range error code instead.
            if (!int.TryParse(apiPort, out var validatedApiPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointApiPortMustBeInteger, objectId: objectId);
            }

            return validatedApiPort;
        }

        public static void ValidateApiPortRange(Guid objectId, int apiPort)
        {
            /* Second validate port range */
            if (!IsPortRangeValid(apiPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointApiPortNotInValidRange, objectId: objectId);
            }
        }

        public static void ValidateMessagingPort(Guid objectId, string messagingPort)
        {
            /* First validate its really a port */
            int validatedPort = ValidateMessagingPortIsInt(objectId, messagingPort);

            /* Second validate port range */
            ValidateMessagingPortRange(objectId, validatedPort);
        }

        /// <summary>
        /// Mirrors the API-port parse, but uses the messaging error code.
        /// </summary>
        public static int ValidateMessagingPortIsInt(Guid objectId, string messagingPort)
        {
            if (string.IsNullOrWhiteSpace(messagingPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointMessagingPortMustBeInteger, objectId: objectId);
            }

            if (!int.TryParse(messagingPort, out var validatedMessagingPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointMessagingPortMustBeInteger, objectId: objectId);
            }

            return validatedMessagingPort;
        }

        /// <summary>
        /// Shares IsPortRangeValid with the API check. Only the error code differs.
        /// </summary>
        public static void ValidateMessagingPortRange(Guid objectId, int messagingPort)
        {
            /* Second validate port range */
            if (!IsPortRangeValid(messagingPort))
            {
                throw new ExporterException(true, ExceptionErrorCodes.ServiceEndpointMessagingPortNotInValidRange, objectId: objectId);
            }
        }
    }
}
