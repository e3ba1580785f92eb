/*
 * Tests check the values Branch derives from its string fields for its place in the org tree:
 * parent, id, level and its set of children.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Fendetro.Reporter.Data.Models.Tests
{
    /// <summary>
    /// Job 5: a branch's place in the org tree.
    /// </summary>
    public class BranchTests
    {
        /// <summary>
        /// Parent id "0" marks a root and gives null; any other id is read as its number.
        /// </summary>
        [Theory]
        [InlineData("0", null)]
        [InlineData("12", 12)]
        public void ParentIdZeroMarksARoot(string parentId, int? expected)
        {
            Assert.Equal(expected, new Branch { parent_id = parentId }.TreeItemParentId);
        }

        [Fact]
        public void BranchGivesIdLevelAndAFreshSetOfChildren()
        {
            // The same child is listed twice, so the single child expected below shows that
            // duplicates collapse in the set.
            var child = new Branch { id = "13", lev = "3", parent_id = "12" };
            var branch = new Branch { id = "12", lev = "2", TreeItemChildren = new List<Branch> { child, child } };

            Assert.Equal(12, branch.TreeItemId);
            Assert.Equal(2, branch.Level);
            Assert.Equal(new[] { child }, branch.TreeItemHashedChildren);
            // Each read builds a new set, so changing one returned set does not change the branch.
            Assert.NotSame(branch.TreeItemHashedChildren, branch.TreeItemHashedChildren);
        }

        [Fact]
        public void HashedChildrenThrowWithoutChildren()
        {
            // Without TreeItemChildren, reading the set throws rather than giving an empty set.
            Assert.Throws<ArgumentNullException>(() => new Branch().TreeItemHashedChildren);
        }
    }
}
