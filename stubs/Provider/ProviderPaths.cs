// STAND-IN for the payments provider: the table from path to the extra data that the project's code
// reads from the answer (see Program.cs for the envelope every path gets). Paths are lower-case,
// without leading or trailing "/". A path missing here gets the envelope and the payload echo only.
using System.Text.Json.Nodes;

namespace PELNODEX.Stubs.Provider
{
    public static class ProviderPaths
    {
        // Fixed reference lists: the calls that read them send an empty payload.
        static readonly (int id, string name, string category)[] Operators =
        [
            (1, "Airtel", "Prepaid"), (2, "Jio", "Prepaid"), (3, "Vi", "Prepaid"), (4, "BSNL", "Prepaid"),
            (11, "Airtel Digital TV", "DTH"), (12, "Dish TV", "DTH"), (13, "Tata Play", "DTH"), (14, "Sun Direct", "DTH"),
        ];
        static readonly string[] Circles = ["Delhi NCR", "Mumbai", "Karnataka", "Tamil Nadu", "Kolkata", "Gujarat"];
        static readonly (int id, string name, string lat, string lon, string state, int stateId)[] Cities =
        [
            (101, "Agra", "27.1767", "78.0081", "Uttar Pradesh", 33), (102, "Ahmedabad", "23.0225", "72.5714", "Gujarat", 7),
            (103, "Ajmer", "26.4499", "74.6399", "Rajasthan", 29), (104, "Amritsar", "31.6340", "74.8723", "Punjab", 28),
            (105, "Bangalore", "12.9716", "77.5946", "Karnataka", 12), (106, "Bhopal", "23.2599", "77.4126", "Madhya Pradesh", 15),
            (107, "Chennai", "13.0827", "80.2707", "Tamil Nadu", 31), (108, "Delhi", "28.7041", "77.1025", "Delhi", 6),
            (109, "Hyderabad", "17.3850", "78.4867", "Telangana", 32), (110, "Jaipur", "26.9124", "75.7873", "Rajasthan", 29),
            (111, "Kolkata", "22.5726", "88.3639", "West Bengal", 35), (112, "Mumbai", "19.0760", "72.8777", "Maharashtra", 16),
            (113, "Mysore", "12.2958", "76.6394", "Karnataka", 12), (114, "Pune", "18.5204", "73.8567", "Maharashtra", 16),
            (115, "Patna", "25.5941", "85.1376", "Bihar", 4),
        ];

        public static readonly Dictionary<string, Action<Answer>> Extras = new()
        {
            // Recharge and utilities
            ["recharge/recharge/getoperator"] = a => a.Root["operatorDatas"] = new JsonArray(
                Operators.Select(o => (JsonNode)new JsonObject { ["id"] = o.id, ["name"] = o.name, ["category"] = o.category }).ToArray()),
            ["recharge/recharge/hlrcheck"] = a =>
            {
                // Operator = the prepaid operator at (number % 4), circle = Circles[(number / 10) % 6].
                var number = long.TryParse(a.P("number"), out var n) ? Math.Abs(n) : a.N("number", 0, 1000);
                var op = Operators[(int)(number % 4)];
                a.Root["info"] = new JsonObject { ["operator"] = op.name, ["operatorid"] = op.id, ["circle"] = Circles[(int)(number / 10 % Circles.Length)] };
                a.Data["info"] = a.Root["info"]!.DeepClone();
            },
            ["recharge/recharge/dthinfo"] = a => a.Root["info"] = new JsonArray(new JsonObject
            {
                ["customerName"] = $"Customer {a.P("canumber")}", ["balance"] = a.N("balance", 0, 2000), ["status"] = "Active",
                ["planname"] = $"{a.P("op")} Basic", ["monthlyRecharge"] = 299, ["nextRechargeDate"] = DateTime.UtcNow.Date.AddDays(30).ToString("yyyy-MM-dd"),
            }),
            ["recharge/recharge/browseplan"] = a => a.Data["plans"] = new JsonArray(
                new[] { (199, "28 days"), (479, "56 days"), (719, "84 days") }.Select(p => (JsonNode)new JsonObject
                { ["rs"] = p.Item1, ["validity"] = p.Item2, ["desc"] = $"{a.P("op")} {a.P("circle")} {p.Item2} plan" }).ToArray()),

            // Balances: the calls send no amount; the stand-in's wallet always holds this balance.
            ["balance/balance/cashbalance"] = a => a.Root["cdwallet"] = "250000.00",
            ["balance/balance/mainbalance"] = a => a.Root["cdwallet"] = "250000.00",

            // AEPS (encrypted bodies: values derived from the request hash; ackno is an int in these entities)
            ["aeps/balanceenquiry/index"] = a =>
            {
                NumericAckNo(a);
                a.Root["amount"] = 0;
                a.Root["balanceamount"] = $"{a.N("balance", 100, 100000)}.00";
                a.Root["bankrrn"] = a.Digits("rrn", 12);
                a.Root["bankiin"] = a.Digits("iin", 6);
                a.Root["clientrefno"] = a.Root["refid"]!.DeepClone();
            },
            ["aeps/ministatement/index"] = a =>
            {
                NumericAckNo(a);
                a.Root["datetime"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
                a.Root["balanceamount"] = $"{a.N("balance", 100, 100000)}.00";
                a.Root["bankrrn"] = a.Digits("rrn", 12);
                a.Root["bankiin"] = a.Digits("iin", 6);
                a.Root["ministatement"] = new JsonArray(Enumerable.Range(1, 3).Select(i => (JsonNode)new JsonObject
                {
                    ["date"] = DateTime.UtcNow.Date.AddDays(-i).ToString("dd/MM/yyyy"), ["txnType"] = i % 2 == 0 ? "Cr" : "Dr",
                    ["amount"] = $"{a.N("row" + i, 10, 5000)}.00", ["narration"] = $"Transaction {i}",
                }).ToArray());
            },
            ["aeps/aepsquery/query"] = a =>
            {
                NumericAckNo(a);
                a.Root["txnstatus"] = 1;
                a.Root["amount"] = a.N("amount", 100, 10000);
                a.Root["bankrrn"] = a.N("rrn", 100_000_000_000, 1_000_000_000_000);
            },
            ["aeps/authcashwithdraw/index"] = a =>
            {
                a.Root["txnstatus"] = "1";
                a.Root["amount"] = a.N("amount", 100, 10000).ToString();
                a.Root["bankrrn"] = a.Digits("rrn", 12);
            },
            ["aeps/banklist/index"] = a => a.Data["banklist"] = new JsonArray(
                new[] { ("607094", "State Bank of India"), ("608001", "Bank of Baroda"), ("607161", "Union Bank of India") }
                    .Select(b => (JsonNode)new JsonObject { ["iinno"] = b.Item1, ["bankName"] = b.Item2 }).ToArray()),
            ["onboard/onboardnew/getonboardurl"] = a => a.Root["redirecturl"] = $"{a.BaseUrl}/onboard/{a.P("merchantcode")}",

            // Account opening leads (read with System.Text.Json: request_id and link are strings)
            ["lead/creditcard/get_utm"] = AccountLead,
            ["indusind/utm/initiate"] = AccountLead,
            ["rbl/utm/initiate"] = AccountLead,

            // Credit card and personal loan leads (data.transactionid is an int)
            ["lead/generation/credit_card"] = a => a.Data["transactionid"] = a.N("transactionid", 1, int.MaxValue),
            ["lead/generation/personal_loan"] = a => a.Data["transactionid"] = a.N("transactionid", 1, int.MaxValue),

            // Wallet and cash collection
            ["airtelcms/v2/airtel/index"] = a =>
            {
                a.Root["responsecode"] = 1;
                a.Root["redirectionurl"] = $"{a.BaseUrl}/cms/airtel/{a.Refid}";
            },
            ["finocms/v2/fino/index"] = a => a.Root["redirecturl"] = $"{a.BaseUrl}/cms/fino/{a.Refid}",

            // Money transfer
            ["dmt-v2/beneficiary/registerbeneficiary"] = a => a.Data["bene_id"] = a.N("bene_id", 1000, 1_000_000).ToString(),
            ["dmt-v2/transact/transact/send_otp"] = a =>
            {
                a.Root["stateresp"] = a.Id("ST", "stateresp");
                a.Data["stateresp"] = a.Id("ST", "stateresp");
            },

            // Digital gold and silver
            ["digitalgold/customer/get_profile"] = a =>
            {
                a.Data["customer_id"] = CustomerId(a);
                a.Data["billing_address"] = Address(a, a.N("billing", 1, 100000).ToString(), "Billing");
                a.Data["delivery_address"] = Address(a, a.N("delivery", 1, 100000).ToString(), "Delivery");
            },
            ["digitalgold/customer/create"] = a => a.Data["customer_id"] = CustomerId(a),
            ["digitalgold/customer/update"] = a =>
            {
                a.Data["billing_address"] = FromPrefix(a, "billing_");
                a.Data["delivery_address"] = FromPrefix(a, "delivery_");
            },
            ["digitalgold/customer/get_balance"] = a =>
            {
                a.Data["gold_balance"] = a.N("gold", 0, 100000) / 1000m;
                a.Data["silver_balance"] = a.N("silver", 0, 1000000) / 1000m;
            },
            ["digitalgold/trade/quotebuy"] = Quote,
            ["digitalgold/trade/quotesell"] = Quote,
            ["digitalgold/trade/send_otp"] = a => a.Data["stateresp"] = a.Id("ST", "stateresp"),
            ["digitalgold/address/list"] = a =>
            {
                a.Data["billing_address"] = new JsonArray(Listed(a, "billing", "Billing"));
                a.Data["delivery_address"] = new JsonArray(Listed(a, "delivery", "Delivery"));
            },
            ["digitalgold/address/add"] = a => a.Data["id"] = a.N("address", 1, 100000).ToString(),

            // Insurance premium
            ["bill-payment/bill/fetchlicbill"] = a =>
            {
                var amount = a.N("bill", 500, 50000);
                a.Root["bill_fetch"] = new JsonObject
                {
                    ["billnumber"] = a.P("canumber"), ["billAmount"] = $"{amount}.00", ["billnetamount"] = amount,
                    ["billdate"] = DateTime.UtcNow.Date.ToString("dd-MM-yyyy"), ["acceptPayment"] = true, ["acceptPartPay"] = false,
                    ["cellNumber"] = a.P("canumber"), ["dueFrom"] = DateTime.UtcNow.Date.ToString("dd/MM/yyyy"),
                    ["dueTo"] = DateTime.UtcNow.Date.AddDays(30).ToString("dd/MM/yyyy"),
                };
            },
            ["bill-payment/bill/licstatus"] = a => a.Data["ackno"] = a.Root["ackno"]!.DeepClone(),

            // Bus booking (the source-city call sends {}: the handler filters by its SearchText)
            ["bus/ticket/source"] = a => a.Data["cities"] = new JsonArray(Cities.Select(c => (JsonNode)new JsonObject
            {
                ["id"] = c.id, ["name"] = c.name, ["latitude"] = c.lat, ["longitude"] = c.lon,
                ["locationType"] = "CITY", ["state"] = c.state, ["stateId"] = c.stateId,
            }).ToArray()),
            ["bus/ticket/availabletrips"] = a => a.Data["availableTrips"] = new JsonArray(Enumerable.Range(1, 2).Select(i => (JsonNode)new JsonObject
            {
                ["id"] = a.N("trip" + i, 1000, 1_000_000), ["source_id"] = a.Payload["source_id"]?.DeepClone(),
                ["destination_id"] = a.Payload["destination_id"]?.DeepClone(), ["doj"] = a.P("date_of_journey"), ["fare"] = 500 * i,
            }).ToArray()),
            ["bus/ticket/blockticket"] = a => a.Data["blockKey"] = a.Id("BLK", "block"),
            ["bus/ticket/bookticket"] = a => a.Data["pnr"] = a.Id("PNR", "pnr"),
        };

        static void NumericAckNo(Answer a) => a.Root["ackno"] = int.TryParse(a.P("ackno"), out var n) ? n : a.AckNo;

        static void AccountLead(Answer a)
        {
            a.Data["request_id"] = a.Id("REQ", "request_id");
            a.Data["link"] = $"{a.BaseUrl}/utm/{a.Path.Split('/')[0]}/{a.P("merchantcode")}";
        }

        static string CustomerId(Answer a) => a.P("customer_id") ?? "C" + a.P("mobile");

        static JsonObject Address(Answer a, string id, string kind) => new()
        {
            ["id"] = id, ["line1"] = $"{kind} line 1", ["line2"] = $"{kind} line 2", ["city"] = "Mumbai", ["state"] = "Maharashtra",
            ["statecode"] = "27", ["zip"] = "400001", ["country"] = "India", ["mobile"] = a.P("mobile"),
        };

        static JsonNode[] Listed(Answer a, string salt, string kind)
        {
            var address = Address(a, a.N(salt, 1, 100000).ToString(), kind);
            address["customer_id"] = a.P("customer_id");
            address["name"] = $"{kind} address";
            address["type"] = salt;
            return [address];
        }

        /// <summary>billing_address_id -> id, billing_address_line1 -> line1, billing_city -> city, ...</summary>
        static JsonObject FromPrefix(Answer a, string prefix)
        {
            var o = new JsonObject();
            foreach (var (k, v) in a.Payload)
                if (v is not null && k.StartsWith(prefix))
                    o[k[prefix.Length..].Replace("address_", "")] = v.DeepClone();
            return o;
        }

        /// <summary>Quote at 6000 a gram of gold, 75 a gram of silver: fills in amount or quantity, whichever is missing.</summary>
        static void Quote(Answer a)
        {
            var rate = string.Equals(a.P("metal_type"), "silver", StringComparison.OrdinalIgnoreCase) ? 75m : 6000m;
            decimal.TryParse(a.P("amount"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var amount);
            decimal.TryParse(a.P("quantity"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var quantity);
            if (quantity == 0 && amount != 0) quantity = Math.Round(amount / rate, 4);
            if (amount == 0 && quantity != 0) amount = Math.Round(quantity * rate, 2);
            a.Data["quote_id"] = a.Id("Q", "quote");
            a.Data["amount"] = amount;
            a.Data["quantity"] = quantity;
            a.Data["rate"] = rate;
        }
    }
}
