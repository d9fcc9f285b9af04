<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IQueryable<Mvc2Application.Models.OrderViewModel>>" %>
<table>
<tr><th>Order ID</th><th>Order date</th><th>Calculated</th><th>Ship name</th><th>Ship address</th></tr>
<tbody id="rows"></tbody>
</table>
<button onclick="load(page - 1)">Previous</button>
<button onclick="load(page + 1)">Next</button>
<script>
var page = 1, total = <%= Model.Count() %>, rows = document.getElementById("rows");
function draw(data) {
    rows.innerHTML = "";
    data.forEach(function (o) {
        var row = rows.insertRow();
        [o.OrderID, o.OrderDate && new Date(+o.OrderDate.slice(6, -2)).toDateString(), o.Calculated, o.ShipName, o.ShipAddress].forEach(function (value) {
            row.insertCell().textContent = value;
        });
    });
}
function load(p) {
    if (p < 1 || (p - 1) * 10 >= total)
        return;
    var request = new XMLHttpRequest();
    request.open("POST", "Select?searchId=<%= ViewData["searchId"] %>");
    request.onload = function () {
        page = p;
        draw(JSON.parse(request.responseText).Data);
    };
    request.send(new URLSearchParams({ page: p, size: 10 }));
}
draw(<%= new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Model.AsEnumerable().Take(10)) %>);
</script>
