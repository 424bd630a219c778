/*
 * Converts email notification settings between the immutable snapshot model and its DTO. ToDto
 * copies each field straight across. ToModel goes through ToMutableModel, which builds a mutable
 * email through EmailFactory, fills it from the DTO and then freezes it with ToImmutable. Both
 * directions copy the recipient addresses into a new list, so the result does not share that list
 * with its source.
 */
namespace fentaVel.Common.ModelDtoMapper.Email {
    #region Using

    using System;
    using System.Collections.Generic;
    using Dtos.Email;
    using Models.Email;
    using Models.Email.Interfaces;

    #endregion


    public static class EmailModelDtoMapper {
        public static EmailDto ToDto(IEmailSnapshot model) {
            // A null model throws ArgumentException before any field is read.
            if(model == null) {
                throw new ArgumentException("model");
            }

            // Recipients are copied one by one into a new list, keeping their order; an empty
            // source gives an empty list.
            var recipients = new List<string>();

            foreach(var item in model.Recipients) {
                recipients.Add(item);
            }

            return new EmailDto {
                ObjectId = model.ObjectId,
                UseEmailNotification = model.UseEmailNotification,
                Server = model.Server,
                Username = model.Username,
                Password = model.Password,
                Sender = model.Sender,
                Subject = model.Subject,
                Recipients = recipients
            };
        }


        public static IEmailSnapshot ToModel(EmailDto dto) {
            if(dto == null) {
                throw new ArgumentException("dto");
            }

            // The mutable email is built first and then frozen, so the caller gets a snapshot
            // rather than an object it can still change.
            return ToMutableModel(dto).ToImmutable();
        }


        private static IEmail ToMutableModel(EmailDto dto) {
            if(dto == null) {
                throw new ArgumentException("dto");
            }

            var recipients = new List<string>();

            foreach(var item in dto.Recipients) {
                recipients.Add(item);
            }

            // ObjectId goes in through the factory rather than a setter, so the model keeps the
            // DTO's identity.
            var result = EmailFactory.Email(dto.ObjectId);
            result.UseEmailNotification = dto.UseEmailNotification;
            result.Server = dto.Server;
            result.Username = dto.Username;
            result.Password = dto.Password;
            result.Sender = dto.Sender;
            result.Subject = dto.Subject;
            result.Recipients = recipients;

            return result;
        }
    }
}
