/*
 * Exercises AgentHelper's two rule checks on user access methods with no conditions, two met
 * conditions, and one met plus one unmet condition.
 */
using SyleLia.RPC.Helper;
using Xunit;

namespace SyleLia.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Builds a method whose conditions are exactly the ones given, in order; with no arguments
        /// the list is empty.
        /// </summary>
        private static UserAccessMethod method(params UAMCondition[] conditions)
        {
            var uam = new UserAccessMethod { ShortText = "method" };
            uam.Conditions.AddRange(conditions);
            return uam;
        }

        [Fact]
        public void AccessMethodConditions()
        {
            var none = method();
            // An empty condition list counts as met, and with no gateway condition type present
            // gateway use is false.
            Assert.True(AgentHelper.isUamConditionMet(none));
            Assert.False(AgentHelper.isGatewayConditionsUsed(none));

            var gateway = method(new UAMCondition { ConditionType = "mfa", ConditionIsMet = true }, new UAMCondition { ConditionType = "gateway_with_session_recording", ConditionIsMet = true });
            Assert.True(AgentHelper.isUamConditionMet(gateway));
            Assert.True(AgentHelper.isGatewayConditionsUsed(gateway));

            var unmet = method(new UAMCondition { ConditionType = "mfa", ConditionIsMet = true }, new UAMCondition { ConditionType = "approval", ConditionIsMet = false });
            // One unmet condition makes the whole method unmet even though the other condition is
            // met.
            Assert.False(AgentHelper.isUamConditionMet(unmet));
            Assert.False(AgentHelper.isGatewayConditionsUsed(unmet));
        }
    }
}
