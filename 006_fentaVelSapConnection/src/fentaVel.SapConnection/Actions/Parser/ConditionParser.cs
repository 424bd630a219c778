/*
 * Turns a JSON condition object into an ICondition, choosing the concrete type from its "Type"
 * value. Plain conditions and between-ranges are built field by field through their constructors,
 * while IN conditions are deserialized whole with Newtonsoft.Json. Expressions are handled
 * recursively: their two child objects are parsed first by this same method and then attached to
 * the deserialized Expression, so nesting can go to any depth. A type that matches none of the
 * four branches leaves the result null and ends in a WebsocketException.
 */
namespace fentaVel.SapConnection.Actions.Parser
{
    using System;

    using fentaVel.Common.Models.QueryConditions;
    using fentaVel.Common.Models.QueryConditions.Interfaces;

    using alteRen.Actions;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public static class ConditionParser
    {
        public static ICondition Parse(JObject conditionRaw)
        {
            var conditionType = conditionRaw.GetValue("Type").ToObject<ConditionType>();

            ICondition condition = null;

            if (conditionType == ConditionType.Condition)
            {
                var fieldName = (string)conditionRaw.GetValue("Fieldname");
                // The operator is read through its text form and int.Parse, so the JSON must carry
                // a numeric enum value such as 3 or "3", not an enum name.
                var eOperatorType = (EOperatorType)int.Parse(conditionRaw.GetValue("Operator").ToString());
                var escapeAndQuote = (bool)conditionRaw.GetValue("EscapeAndQuoteValues");
                var value = (string)conditionRaw.GetValue("Value");
                condition = new Condition(fieldName, eOperatorType, value, escapeAndQuote);
            }

            if (conditionType == ConditionType.ConditionBetween)
            {
                var fieldName = (string)conditionRaw.GetValue("Fieldname");
                var fromValue = (string)conditionRaw.GetValue("FromValue");
                var toValue = (string)conditionRaw.GetValue("ToValue");
                var escapeAndQuote = (bool)conditionRaw.GetValue("EscapeAndQuoteValues");

                condition = new ConditionBetween(fieldName, fromValue, toValue, escapeAndQuote);
            }

            if (conditionType == ConditionType.ConditionIn)
            {
                condition = JsonConvert.DeserializeObject<ConditionIn>(conditionRaw.ToString());
            }

            if (conditionType == ConditionType.Expression)
            {
                var conditionOneRaw = (JObject)conditionRaw.GetValue("ConditionOne");
                var conditionTwoRaw = (JObject)conditionRaw.GetValue("ConditionTwo");
                // The children are removed before the Expression is deserialized, so it reads only
                // its own fields. This changes the caller's JObject.
                conditionRaw.Remove("ConditionOne");
                conditionRaw.Remove("ConditionTwo");
                var conditionOne = Parse(conditionOneRaw);
                var conditionTwo = Parse(conditionTwoRaw);

                var expression = JsonConvert.DeserializeObject<Expression>(conditionRaw.ToString());
                expression.ConditionOne = conditionOne;
                expression.ConditionTwo = conditionTwo;
                condition = expression;
            }

            if (condition != null)
            {
                return condition;
            }

            throw new WebsocketException($"Cant parse type {conditionType} condition om ConditionParser.");
        }
    }
}
