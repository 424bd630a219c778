/*
 * Copies license information from a read-only license snapshot into a DTO, and from a DTO into a
 * new mutable license model built by the license factory. The user-role counts are rebuilt as a
 * new dictionary, converting each key from one role enum to the other. Registered systems and
 * sources are copied into new lists, so the result does not share these collections with its
 * source. Scalar fields such as serial, hardware key, dates, versions and slot counts are assigned
 * as they are. Target formats go through extension conversions.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.License;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.License;
using fentaVel.Common.Models.License.Interfaces;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.ModelDtoMapper.License
{
    public static class LicenseInfoModelDtoMapper
    {
        public static LicenseInfoDto ToDto(ILicenseInfoSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            // Keys change type from model role to DTO role, so the dictionary cannot be reused and
            // is rebuilt entry by entry with the same counts.
            var users = new Dictionary<EUserRoleDto, int>();
            foreach (var user in model.Users)
            {
                // Dictionary.Add throws ArgumentException if two model roles convert to the same
                // DTO role, so the role conversion must stay one-to-one.
                users.Add(user.Key.ToDto(), user.Value);
            }

            // A new list holding the same strings, so later changes to either list do not reach
            // the other; a null RegisteredSystems would make AddRange throw ArgumentNullException.
            var systems = new List<string>();
            systems.AddRange(model.RegisteredSystems);

            var sources = new List<string>();
            sources.AddRange(model.Sources);

            return new LicenseInfoDto
            {
                ObjectId = model.ObjectId,
                IsInitLicenseInfo = model.IsInitLicenseInfo,
                Serial = model.Serial,
                HardwareKey = model.HardwareKey,
                CreationDate = model.CreationDate,
                ActivationDate = model.ActivationDate,
                ExpirationDate = model.ExpirationDate,
                HasPrivacyProtection = model.HasPrivacyProtection,
                MajorVersion = model.MajorVersion,
                MinorVersion = model.MinorVersion,
                Users = users,
                SystemCount = model.SystemCount,
                RegisteredSystems = systems,
                Slots = model.Slots,
                SlotsPerSystem = model.SlotsPerSystem,
                Sources = sources,
                TargetFormats = model.TargetFormats.ToDto()
            };
        }

        public static ILicenseInfo ToMutableModel(LicenseInfoDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            var users = new Dictionary<EUserRole, int>();
            foreach (var user in dto.Users)
            {
                users.Add(user.Key.ToModel(), user.Value);
            }

            // The factory receives the DTO's ObjectId, so the rebuilt model keeps the identity
            // carried by the DTO.
            var model = LicenseFactory.LicenseInfo(dto.ObjectId);
            model.IsInitLicenseInfo = dto.IsInitLicenseInfo;
            model.Serial = dto.Serial;
            model.HardwareKey = dto.HardwareKey;
            model.CreationDate = dto.CreationDate;
            model.ActivationDate = dto.ActivationDate;
            model.ExpirationDate = dto.ExpirationDate;
            model.HasPrivacyProtection = dto.HasPrivacyProtection;
            model.MajorVersion = dto.MajorVersion;
            model.MinorVersion = dto.MinorVersion;
            model.Users = users;
            model.SystemCount = dto.SystemCount;
            // Both lists are replaced with new instances before being filled, so the model never
            // holds the DTO's list objects.
            model.RegisteredSystems = new List<string>();
            model.RegisteredSystems.AddRange(dto.RegisteredSystems);
            model.Slots = dto.Slots;
            model.SlotsPerSystem = dto.SlotsPerSystem;
            model.Sources = new List<string>();
            model.Sources.AddRange(dto.Sources);
            model.TargetFormats = dto.TargetFormats.ToModel();
            return model;
        }
    }
}
