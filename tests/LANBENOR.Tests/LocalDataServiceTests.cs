/*
 * Inserts, queries, updates and deletes TMessageCenter rows through the IAppUserLocalDataService
 * that DataCenterContext.Get returns. It keeps to ClassId 9100 to 9199 so that its rows stay apart
 * from other rows in the same table.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The local-data services as the screens reach them: DataCenterContext.Get after Init.
    /// </summary>
    [Collection("DataCenter")]
    public class LocalDataServiceTests
    {
        [Fact]
        public void AppUserLocalData_InsertQueryUpdateDelete_MessageCenterRows()
        {
            var service = DataCenterContext.Get<IAppUserLocalDataService>();
            // Clears the range first so that rows left by an interrupted run cannot change the
            // counts asserted below.
            service.DeleteTable<TMessageCenter>(m => m.ClassId >= 9100 && m.ClassId < 9200);

            Assert.Equal(3, service.InsertTable(new List<TMessageCenter>
            {
                new TMessageCenter { ClassId = 9101, ClassName = "notice", State = 1 },
                new TMessageCenter { ClassId = 9102, ClassName = "alert", State = 1 },
                new TMessageCenter { ClassId = 9103, ClassName = "news", State = 0 },
            }));

            var active = service.QueryTable<TMessageCenter>(m => m.ClassId >= 9100 && m.ClassId < 9200 && m.State == 1);
            Assert.Equal(new[] { 9101, 9102 }, active.Select(m => m.ClassId).OrderBy(id => id).ToArray());

            var alert = active.Single(m => m.ClassId == 9102);
            alert.LastPushTime = 1700000000000;
            alert.State = 0;
            // UpdateTable returns the number of rows affected. The re-read shows the new
            // LastPushTime stored while ClassName keeps its value.
            Assert.Equal(1, service.UpdateTable(alert));
            var stored = Assert.Single(service.QueryTable<TMessageCenter>(m => m.ClassId == 9102));
            Assert.Equal(1700000000000, stored.LastPushTime);
            Assert.Equal("alert", stored.ClassName);

            Assert.Equal(1, service.DeleteTable(stored));
            // After 9102 is deleted by entity, the predicate delete removes the two rows left,
            // 9101 and 9103, so it returns 2.
            Assert.Equal(2, service.DeleteTable<TMessageCenter>(m => m.ClassId >= 9100 && m.ClassId < 9200));
            Assert.Empty(service.QueryTable<TMessageCenter>(m => m.ClassId >= 9100 && m.ClassId < 9200));
        }
    }
}
