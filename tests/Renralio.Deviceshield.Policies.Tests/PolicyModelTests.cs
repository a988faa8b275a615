using System.Linq;
using Xunit;

namespace Renralio.Deviceshield.Policies.Tests
{
    /// <summary>
    /// The rules of the in-memory model: how a stored rule reads, and how the policy tree is
    /// searched.
    /// </summary>
    public class PolicyModelTests
    {
        [Fact]
        public void RuleReadsItsAccessCodeAndFlags()
        {
            // Access code to status, read and write, and back to the code that the forms store.
            var codes = new[]
            {
                new { Code = 1108, Status = RuleStatus.Enabled, Read = false, Write = false },
                new { Code = 1109, Status = RuleStatus.Disabled, Read = false, Write = false },
                new { Code = 1090, Status = RuleStatus.Restricted, Read = true, Write = true },
                new { Code = 1106, Status = RuleStatus.Restricted, Read = true, Write = false },
                new { Code = 1094, Status = RuleStatus.Restricted, Read = false, Write = true },
                new { Code = 1110, Status = RuleStatus.Restricted, Read = false, Write = false },
            };
            foreach (var code in codes)
            {
                Rule rule = new DeviceRule("CD_DVD", "CD/DVD Drives", code.Code, 256, false);
                Assert.Equal(new object[] { code.Status, code.Read, code.Write, code.Code },
                    new object[] { rule.Status, rule.AllowRead, rule.AllowWrite, rule.AccessValue });
            }

            // Only flag 256 makes a rule restrictable and encryptable; read and write count only
            // on a rule that can restrict, and a device model rule tells it through Rule too.
            Rule[] flagged = { new PortRule("USB", "USB Ports", 1090, 256, false), new FileTypeRule("MP3", 1090, 257, true),
                               new DeviceModelRule("Apple iPhone", false, 1090, 256, false), new DeviceModelRule("KEY", true, 1090, 0, false) };
            Assert.Equal(new[] { true, false, true, false }, flagged.Select(r => r.CanRestrict));
            Assert.Equal(new[] { true, false, true, false }, flagged.Select(r => r.CanEncrypt));
            Assert.Equal(new[] { true, false, true, false }, flagged.Select(r => r.AllowRead && r.AllowWrite));
            Assert.True(flagged[1].DoEncrypt);
        }

        [Fact]
        public void EveryonePolicyFindsPoliciesByNameAndIdBelowGroupsOnly()
        {
            EveryonePolicy everyone = EveryonePolicy.Instance;
            GroupPolicy sales = new GroupPolicy("Sales", everyone, 5);
            UserPolicy bob = new UserPolicy("bob", 7, sales);
            UserPolicy alice = new UserPolicy("alice", 9, everyone);
            UserPolicy carol = new UserPolicy("carol", 11, alice);
            everyone.Children.Clear();
            everyone.Children.Add(sales);
            sales.Children.Add(bob);
            everyone.Children.Add(alice);
            alice.Children.Add(carol);
            try
            {
                Assert.Same(bob, everyone.FindPolicy("bob"));
                Assert.Same(bob, everyone.FindPolicy(7));
                Assert.Same(alice, everyone.FindPolicy("alice"));
                Assert.Same(everyone, everyone.FindPolicy("Everyone"));
                Assert.Same(everyone, everyone.FindPolicy(0));
                Assert.Null(everyone.FindPolicy("nobody"));
                Assert.Null(everyone.FindPolicy(12));
                // The search goes down through group policies only.
                Assert.Null(everyone.FindPolicy("carol"));
                Assert.Null(everyone.FindPolicy(11));
            }
            finally
            {
                everyone.Children.Clear();
            }
        }
    }
}
