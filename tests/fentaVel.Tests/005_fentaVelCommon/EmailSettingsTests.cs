/*
 * Tests the email notification settings in two ways. The first test makes a full round trip from
 * the mutable model through its immutable snapshot and its DTO back to a model. The second test
 * checks the validation that ToImmutable applies, which is expected only while notification is on.
 * With notification off, settings without server, sender or recipients convert without error. The
 * test then fills the settings and breaks one value at a time on the same object.
 */
using System.Collections.Generic;
using fentaVel.Common.Exceptions;
using fentaVel.Common.ModelDtoMapper.Email;
using fentaVel.Common.Models.Email;
using Xunit;

namespace fentaVel.Tests.Common
{
    public sealed class EmailSettingsTests
    {
        [Fact]
        public void Email_RoundTripsThroughItsDto()
        {
            var email = EmailFactory.Email();
            email.UseEmailNotification = true;
            email.Server = "smtp.example";
            email.Username = "exporter";
            email.Password = "secret";
            email.Sender = "exporter@example.com";
            email.Subject = "Export finished";
            email.Recipients = new List<string> { "a@example.com", "b@example.com" };

            // The password is set but is not among the values compared after the round trip.
            var dto = EmailModelDtoMapper.ToDto(email.ToImmutable());
            var back = EmailModelDtoMapper.ToModel(dto);

            Assert.Equal(email.ObjectId, back.ObjectId);
            Assert.Equal("smtp.example", back.Server);
            Assert.Equal("exporter@example.com", back.Sender);
            Assert.Equal("Export finished", back.Subject);
            Assert.Equal(new[] { "a@example.com", "b@example.com" }, back.Recipients);
        }

        [Fact]
        public void Email_ToImmutable_RefusesMissingOrMalformedAddressesOnlyWhenNotificationIsOn()
        {
            var email = EmailFactory.Email();
            email.UseEmailNotification = false;
            // There is no assertion here: the check is that the call completes without an
            // exception.
            email.ToImmutable();

            email.UseEmailNotification = true;
            email.Server = "smtp.example";
            email.Sender = "exporter@example.com";
            email.Subject = "Export finished";

            // The other values are valid at each step, so only the broken one produces its code.
            // An empty list has its own code, distinct from an invalid address.
            email.Recipients = new List<string>();
            Assert.Equal(ExceptionErrorCodes.EmailModelRecipientsIsNullOrEmpty, Assert.Throws<ExporterException>(() => email.ToImmutable()).ErrorCode);

            email.Recipients = new List<string> { "not an address" };
            Assert.Equal(ExceptionErrorCodes.EmailModelRecipientNoValidEmailAddress, Assert.Throws<ExporterException>(() => email.ToImmutable()).ErrorCode);

            email.Recipients = new List<string> { "a@example.com" };
            // Recipients are made valid again first, so the sender check is the one that fails.
            email.Sender = "";
            Assert.Equal(ExceptionErrorCodes.EmailModelSenderIsNullOrWhiteSpace, Assert.Throws<ExporterException>(() => email.ToImmutable()).ErrorCode);
        }
    }
}
