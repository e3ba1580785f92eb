/*
 * Tests check that Json.NET binds the service's snake_case response bodies, the request bodies and
 * the tree nodes onto the model classes. Page builds the paged envelope that the user, enrollment
 * and branch cases share, so their paging values all come from it. The session and token cases
 * bind bare objects, and the last test serializes a tree and reads it back.
 */
using System.Linq;
using Fendetro.Reporter.Data.Models.Authentication;
using Fendetro.Reporter.Data.Models.Base;
using Fendetro.Reporter.Data.Models.Docebo.Users;
using Newtonsoft.Json;
using Xunit;

namespace Fendetro.Reporter.Data.Models.Tests
{
    /// <summary>
    /// Jobs 4, 6 and 7: the bodies taken in and sent, bound by Json.NET.
    /// </summary>
    public class BodyTests
    {
        /// <summary>
        /// Splices one raw item into a page with fixed paging values, so item must already be a
        /// valid JSON object; current_page 2 and total_count 3 asserted below come from here.
        /// </summary>
        private static string Page(string item) =>
            "{\"data\":{\"items\":[" + item + "],\"count\":1,\"has_more_data\":true,\"current_page\":2," +
            "\"current_page_size\":1,\"total_page_count\":3,\"total_count\":3},\"version\":\"1.0.0\"}";

        [Fact]
        public void BindsServiceBodiesFromSnakeCase()
        {
            // The null last_access_date is sent so that binding a null value is exercised; no
            // assertion reads it.
            var users = JsonConvert.DeserializeObject<DoceboBaseResponse<User>>(
                Page("{\"id\":7,\"user_id\":\"7\",\"first_name\":\"Jo\",\"is_manager\":true,\"last_access_date\":null}"));
            Assert.Equal("1.0.0", users.version);
            Assert.True(users.data.has_more_data);
            Assert.Equal(2, users.data.current_page);
            Assert.Equal(3, users.data.total_count);
            var user = users.data.items.Single();
            Assert.Equal("Jo", user.first_name);
            Assert.True(user.is_manager);

            // Nested subscription object and actions array must bind too; Single throws if items
            // does not hold exactly one entry.
            var enrollment = JsonConvert.DeserializeObject<DoceboBaseResponse<Enrollment>>(Page(
                "{\"id\":5,\"user_id\":7,\"complete_percent\":60,\"subscription\":{\"subscribed\":true}," +
                "\"actions\":[{\"type\":\"link\",\"label\":\"Open\",\"url\":\"/c/5\"}]}")).data.items.Single();
            Assert.Equal(60, enrollment.complete_percent);
            Assert.True(enrollment.subscription.subscribed);
            Assert.Equal("Open", enrollment.actions.Single().label);

            // The id arrives as the string "12" while TreeItemId is compared with the number 12,
            // so the test expects the string to be read as a number.
            var branch = JsonConvert.DeserializeObject<DoceboBaseResponse<Branch>>(
                Page("{\"id\":\"12\",\"parent_id\":\"0\",\"has_children\":true}")).data.items.Single();
            Assert.Equal(12, branch.TreeItemId);
            Assert.True(branch.has_children);

            // Session bodies have no page envelope, so data holds the user object directly.
            var session = JsonConvert.DeserializeObject<SessionUserBase>("{\"data\":{\"id\":7,\"username\":\"jdoe\"}}");
            Assert.Equal("jdoe", session.data.username);

            // The token body uses the snake_case field names, and expires_in binds as a number.
            var token = JsonConvert.DeserializeObject<TokenResponse>(
                "{\"access_token\":\"abc\",\"expires_in\":3600,\"token_type\":\"Bearer\",\"refresh_token\":\"def\"}");
            Assert.Equal("abc", token.access_token);
            Assert.Equal(3600, token.expires_in);
            Assert.Equal("def", token.refresh_token);
        }

        [Fact]
        public void BindsRequestBodies()
        {
            // Keys mix snake_case and camelCase, and each binds only under its exact spelling.
            var query = JsonConvert.DeserializeObject<QueryResponse>(
                "{\"user_id\":\"7\",\"auth_code\":\"xyz\",\"accessToken\":\"abc\"}");
            Assert.Equal("xyz", query.auth_code);
            Assert.Equal("abc", query.accessToken);

            // The C# literal \\n is the JSON escape \n, which Json.NET turns into a real newline,
            // hence the "a\n1" compared below.
            var csv = JsonConvert.DeserializeObject<CsvRequest>("{\"Collection\":[{\"a\":1}],\"CsvContent\":\"a\\n1\"}");
            Assert.Single(csv.Collection);
            Assert.Equal("a\n1", csv.CsvContent);

            var pdf = JsonConvert.DeserializeObject<PdfRequest>("{\"ImageContent\":\"img\",\"PdfContent\":\"pdf\"}");
            Assert.Equal("img", pdf.ImageContent);
            Assert.Equal("pdf", pdf.PdfContent);
            // Error is absent from the body, so it keeps its default of null.
            Assert.Null(pdf.Error);
        }

        [Fact]
        public void TreeNodesRoundTripThroughTheConstructor()
        {
            // The child is built without a number, so its Number and TreeItems are expected to
            // come back null.
            var root = new TreeItemData("Dealers", "folder", 2) { IsExpanded = true };
            root.TreeItems = new System.Collections.Generic.HashSet<TreeItemData> { new TreeItemData("North", "leaf") };

            // The round trip must restore the values given to the constructor and the IsExpanded
            // set after it.
            var back = JsonConvert.DeserializeObject<TreeItemData>(JsonConvert.SerializeObject(root));

            Assert.Equal("Dealers", back.Title);
            Assert.Equal("folder", back.Icon);
            Assert.Equal(2, back.Number);
            Assert.True(back.IsExpanded);
            var child = back.TreeItems.Single();
            Assert.Equal("North", child.Title);
            Assert.Null(child.Number);
            Assert.Null(child.TreeItems);
        }
    }
}
