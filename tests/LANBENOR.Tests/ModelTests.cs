/*
 * Checks the model library's protocol structs, push unwrapping and helper extensions, with no WPF
 * type involved. Wire tests build a struct, turn it into bytes with Encode and read it back with
 * ProtocolDecodeStream, so the encoder and decoder are tested together. The remaining tests cover
 * security-code classification and expansion, change-percent display, pinyin initials, copies of
 * lines and settings, a SQLite round trip of a watchlist group, and trade-row numbering. The tests
 * share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using Newtonsoft.Json;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The wire structs, push unwrapping and code helpers of LANBENOR.Model (no WPF type is touched).</summary>
    public class ModelTests
    {
        /// <summary>
        /// Writes any protocol struct through its own WriteTo into a fresh stream and returns the
        /// bytes. Every test here that needs wire bytes, including the layered push message, gets
        /// them this way.
        /// </summary>
        private static byte[] Encode(ProtocolStruct value)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream();
            value.WriteTo(os);
            return os.ToByteArray();
        }

        [Fact]
        public void Quote_response_with_nested_structs_lists_and_maps_round_trips()
        {
            // The first entry fills a nested struct, a long beyond int range, a map holding an
            // empty string and a map of structs. The second entry sets only its code and name, so
            // it tests fields that never went onto the wire.
            NFQuoteSortRsp rsp = new NFQuoteSortRsp
            {
                iTotalNum = 2,
                vNFQuoteSortDesc = new List<NFQuoteSortDesc>
                {
                    new NFQuoteSortDesc
                    {
                        sSecCode = "0101600000",
                        sSecName = "浦发银行",
                        fNow = 10.25f,
                        lVolume = 123456789012L,
                        stPlateInfo = new PlateInfo { sDtSecCode = "0120BK0475", sPlateName = "银行", fRise = -1.5f },
                        mSecAttr = new Dictionary<int, string> { { 1, "a" }, { 7, "" } },
                        mChangeStatField = new Dictionary<int, ChangeStatField>
                        {
                            { (int)eChangeStat.E_CS_ONE_WEEK, new ChangeStatField { iUpnum = 3, iDownnum = 1, iFlatNum = 1 } },
                            { (int)eChangeStat.E_CS_TWENTY_DAY, new ChangeStatField { iUpnum = 12, iDownnum = 7, iFlatNum = 1 } },
                        },
                    },
                    new NFQuoteSortDesc { sSecCode = "0001000001", sSecName = "平安银行" },
                },
            };

            // Encodes the response and decodes it straight back, so each assert below compares
            // against the values set above.
            NFQuoteSortRsp back = new ProtocolDecodeStream(Encode(rsp)).Read<NFQuoteSortRsp>();

            Assert.Equal(2, back.iTotalNum);
            Assert.Equal(2, back.vNFQuoteSortDesc.Count);
            NFQuoteSortDesc first = back.vNFQuoteSortDesc[0];
            Assert.Equal(("0101600000", "浦发银行", 10.25f, 123456789012L), (first.sSecCode, first.sSecName, first.fNow, first.lVolume));
            Assert.Equal(("0120BK0475", "银行", -1.5f), (first.stPlateInfo.sDtSecCode, first.stPlateInfo.sPlateName, first.stPlateInfo.fRise));
            Assert.Equal(rsp.vNFQuoteSortDesc[0].mSecAttr, first.mSecAttr);
            // Sorting by key keeps the comparison independent of map order. The assert requires
            // E_CS_ONE_WEEK and E_CS_TWENTY_DAY to cast to 5 and 20.
            Assert.Equal(new[] { (5, 3, 1, 1), (20, 12, 7, 1) },
                first.mChangeStatField.OrderBy(p => p.Key).Select(p => (p.Key, p.Value.iUpnum, p.Value.iDownnum, p.Value.iFlatNum)));
            Assert.Equal("平安银行", back.vNFQuoteSortDesc[1].sSecName);
            // The second entry never set stPlateInfo, yet after decoding it holds a struct with an
            // empty code rather than null.
            Assert.Equal(string.Empty, back.vNFQuoteSortDesc[1].stPlateInfo.sDtSecCode); // absent: an empty struct
        }

        [Fact]
        public void Push_message_is_unwrapped_into_its_struct()
        {
            // The payload is wrapped in layers: ActivityNotify bytes go into PushData.vtData, the
            // PushData bytes are base64'd into MessageBody.custom, and that JSON becomes sMesssage
            // of a PushMsgRsp, which is itself round-tripped.
            ActivityNotify notify = new ActivityNotify { sTitle = "t", sUrl = "http://127.0.0.1/a", sMsg = "m", iComeFrom = 4 };
            PushData push = new PushData
            {
                vtData = Encode(notify),
                stPushType = new PushType { ePushDataType = 8, sBusinessId = "b", sMsgId = "42" },
                iClassID = 8,
            };
            string json = JsonConvert.SerializeObject(new MessageBody { custom = Convert.ToBase64String(Encode(push)) });
            PushMsgRsp rsp = new ProtocolDecodeStream(Encode(new PushMsgRsp { iMessageId = "42", sMesssage = json })).Read<PushMsgRsp>();

            // PushMessage peels the JSON and base64 layers back to the PushData; Read then decodes
            // vtData into the requested struct.
            PushData unwrapped = rsp.PushMessage;
            Assert.Equal((8, "42", 8), (unwrapped.stPushType.ePushDataType, unwrapped.stPushType.sMsgId, unwrapped.iClassID));
            Assert.Equal(-1, unwrapped.iBuilderId); // absent on the wire: keeps its "unset" default
            ActivityNotify back = unwrapped.Read<ActivityNotify>();
            Assert.Equal(("t", "http://127.0.0.1/a", "m", 4), (back.sTitle, back.sUrl, back.sMsg, back.iComeFrom));

            // PushMessage yields null for a blank message, and Read yields null when there is no
            // payload.
            Assert.Null(new PushData().Read<ActivityNotify>()); // no payload
            Assert.Null(new PushMsgRsp { sMesssage = " " }.PushMessage);
        }

        /// <summary>
        /// Each code's market digits and board prefix pick the type. The cases also cover unlisted
        /// prefixes, too-short codes and non-digit market fields, all of which must give Unknown.
        /// </summary>
        [Theory]
        [InlineData("0101600000", SecType.SHA)]
        [InlineData("0101900901", SecType.SHB)]
        [InlineData("0107688001", SecType.SHA)] // STAR market is folded into SHA
        [InlineData("0001000001", SecType.SZA)]
        [InlineData("0001300750", SecType.SZA)]
        [InlineData("0001200002", SecType.SZB)]
        [InlineData("0105000001", SecType.Index)]
        [InlineData("0020BK0475", SecType.Plate)]
        [InlineData("0201000700", SecType.HK)]
        [InlineData("1301AAPL", SecType.US)]
        [InlineData("0001002594", SecType.Unknown)] // SZ prefix 002 is not listed
        [InlineData("0101", SecType.Unknown)] // malformed: too short
        [InlineData("xx01600000", SecType.Unknown)] // malformed market digits
        public void GetSecType_sorts_codes_by_market_and_board(string code, SecType expected)
        {
            Assert.Equal(expected, code.GetSecType());
        }

        [Fact]
        public void SecCodeExtension_tells_A_from_B_and_expands_short_codes()
        {
            // A shares (SH 600, SZ 300) pass CheckABType and B shares (SH 900, SZ 200) fail. The
            // daily-limit variant counts STAR 688 codes as A.
            Assert.True("0101600000".CheckABType());
            Assert.False("0101900901".CheckABType());
            Assert.True("0001300750".CheckABType());
            Assert.False("0001200002".CheckABType());
            Assert.True("0107688001".DailyLimitReviewCheckABType());
            Assert.False("0101900901".DailyLimitReviewCheckABType());
            Assert.True("0107688001".IsStockSec());
            Assert.False("0105000001".IsStockSec());

            // A six-digit code is expanded by its leading digits: 000001 becomes the SH form
            // 0101000001 and 300750 the SZ form. Codes that are too short, or that match no rule
            // such as 600000, give an empty string.
            Assert.Equal("0101000001", "000001".ShortToLongCode());
            Assert.Equal("0001300750", "300750".ShortToLongCode());
            Assert.Equal("$HKIndex$", "$h$".ShortToLongCode());
            Assert.Equal("", "60".ShortToLongCode()); // malformed: too short
            Assert.Equal("", "600000".ShortToLongCode()); // no rule for it
        }

        [Fact]
        public void Change_percent_of_a_quote_with_no_previous_close_shows_no_data()
        {
            // A newly listed security: a price, but no previous close to measure the change from.
            MHistoryQuote ranked = new MHistoryQuote(new NFQuoteSortDesc { sSecCode = "0101603999", sSecName = "新股", fNow = 12.5f, fPreClose = 0f, iTpFlag = 2 });
            // With fPreClose zero there is nothing to measure the change from: the text shows "--"
            // and the sort key is 0.
            Assert.Equal(("--", 0.0), (ranked.ChangePct, ranked.ChangePctSort));

            MQuote quote = new MQuote("0101603999");
            // MQuote takes fClose as its base, so a zero fClose also shows "--".
            quote.SetData(new SecQuote { sDtSecCode = "0101603999", sSecName = "新股", fNow = 12.5f, fClose = 0f, iTpFlag = 2 });
            Assert.Equal("--", quote.ChangePct);
        }

        [Fact]
        public void GetFirstPinyin_lists_every_reading_of_a_polyphonic_character()
        {
            // A polyphonic character yields one string per reading, in the order the expected
            // arrays give. A character outside the table, such as the trailing A, is copied
            // through unchanged.
            Assert.Equal(new[] { "zgyx", "zgyh" }, "中国银行".GetFirstPinyin());
            Assert.Equal(new[] { "cjdl", "zjdl" }, "长江电力".GetFirstPinyin());
            Assert.Equal(new[] { "payxA", "payhA" }, "平安银行A".GetFirstPinyin()); // a character not in the table stays as it is
        }

        [Fact]
        public void Cloned_indicator_line_keeps_its_unit()
        {
            IndexLine line = new IndexLine { LineName = "VOL", LineColor = "COLORRED", Unit = "手" };
            Assert.Equal("手", line.Clone().Unit);
        }

        [Fact]
        public void Default_item_style_setting_reads_back_after_being_copied_like_a_stored_row()
        {
            // GenerateObject copies the setting the way a stored row is copied; the copy must
            // still read back the default Candle style.
            KLPropertyItemStyle copy = (KLPropertyItemStyle)new KLPropertyItemStyle().GenerateObject();
            Assert.Equal(E_StockItemStyle.Candle, copy.PropertyValue);
        }

        [Fact]
        public void Hold_and_full_buy_shortcuts_have_their_own_ids()
        {
            Assert.NotEqual(ShortCutKeyManager.ID_CYC_KEY_A, ShortCutKeyManager.ID_CYC_KEY_D);
        }

        [Fact]
        public void Watchlist_group_saved_to_the_database_keeps_each_security_type()
        {
            // The SQLite database lives in memory only for as long as the client, and the using
            // statement disposes it when the test ends.
            GroupInfo group = new GroupInfo { sGroupName = "自选", vGroupSecInfo = new List<GroupSecInfo>
            {
                new GroupSecInfo { StockCode = "510300", sDtSecCode = "0101510300", StockType = E_SEC_TYPE.E_ST_FUND },
            } };
            using SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig { ConnectionString = "Data Source=:memory:", DbType = SqlSugar.DbType.Sqlite });
            db.CodeFirst.InitTables(typeof(TGroupSecInfo));
            // SetData flattens the group into table rows. GenerateGroupInfo rebuilds a tuple whose
            // Item2 is the security, and its StockType must survive as the fund type.
            db.Insertable(TGroupSecInfo.SetData(group)).ExecuteCommand();

            GroupSecInfo back = db.Queryable<TGroupSecInfo>().ToList().Single().GenerateGroupInfo().Item2;
            Assert.Equal(("510300", E_SEC_TYPE.E_ST_FUND), (back.StockCode, back.StockType));
        }

        [Fact]
        public void Trade_rows_sharing_a_time_count_on_from_the_row_above_their_own_group()
        {
            // The two times are three seconds apart. Both numbering methods run the same scenario
            // in turn, so the two must agree.
            DateTime first = new DateTime(2024, 1, 2, 9, 30, 0), second = first.AddSeconds(3);
            foreach (Action<List<TransModel>> number in new Action<List<TransModel>>[] { TransModelExtension.UpdateTimeIndex, TransModelExtension.UpdateAllTimeIndex })
            {
                // Each "InvaidData" row carries no time of its own and follows a timed row.
                List<TransModel> rows = new List<TransModel>
                {
                    new TransModel { DateTime = first, TimeIndex = 1 }, new TransModel { DirectionImageKey = "InvaidData" },
                    new TransModel { DateTime = second, TimeIndex = 1 }, new TransModel { DirectionImageKey = "InvaidData" },
                };
                number(rows);
                // Each untimed row takes the time of the row above and continues its count, giving
                // 1, 2 for each time group.
                Assert.Equal(new[] { (1, first), (2, first), (1, second), (2, second) }, rows.Select(r => (r.TimeIndex, r.DateTime)));
            }
        }
    }
}
