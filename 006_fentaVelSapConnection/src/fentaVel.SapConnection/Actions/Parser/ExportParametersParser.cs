/*
 * Turns an export parameter object into SapExportParameters. Each FilterConditions entry becomes
 * an ICondition through ConditionParser, in array order, and KeyFieldFilter becomes one optional
 * condition.
 */
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.Common.Models.SapData;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace fentaVel.SapConnection.Actions.Parser
{
	public static class ExportParametersParser
	{
		public static SapExportParameters Parse(JObject exportParameter)
		{
			// GetValue does not lead to errors if key is ot available in object

			JArray filterConditionsJArray = (JArray)exportParameter.GetValue(nameof(SapExportParameters.FilterConditions));
			var keyFieldFilter = exportParameter.GetValue(nameof(SapExportParameters.KeyFieldFilter));
			// The as-cast yields null for a missing key or for a non-object value such as JSON
			// null, so the key filter is then null.
			JObject keyFieldFilterJObject = keyFieldFilter as JObject;

			var condition = keyFieldFilterJObject != null ? ConditionParser.Parse(keyFieldFilterJObject) : null;

			List<ICondition> conditions = new List<ICondition>();
			// FilterConditions must be present as an array; an empty array gives an empty list.
			foreach (JToken filterConditionJToken in filterConditionsJArray)
			{
				JObject filterConditionJObject = (JObject)filterConditionJToken;
				conditions.Add(ConditionParser.Parse(filterConditionJObject));
			}

			return new SapExportParameters(conditions,condition);
		}
	}
}
