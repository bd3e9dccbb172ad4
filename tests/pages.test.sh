# Both order pages list every order and follow the chosen one.
get SimplePrinting.aspx
check "first visit shows every order and the first one's header and lines" \
	'<option selected="selected" value="10248">' 'value="10251"' 'value="Harbor Street Grocers"' \
	'^Portland  OR  97201</textarea>' 'value="03/09/2026 00:00:00"' '<td>Barley Tea</td>' '<td>Smoked Trout</td>'
post SimplePrinting.aspx lstOrderID 10249
check "choosing another order replaces header and lines" \
	'<option selected="selected" value="10249">' 'value="Nordlicht Delikatessen"' '<td>Cloudberry Jam</td>' '!Barley Tea'
check "an address without region keeps four spaces between city and postal code" '^Bergen    5003</textarea>'
post SimplePrinting.aspx lstOrderID 10251
check "an order without detail lines shows an empty grid" 'value="03/12/2026 00:00:00"' '<td>ProductName</td>' '!<td>10251</td>'

get SimplePrintingWithFrames.aspx
check "frames page first visit shows every order and the first one's header" \
	'<option selected="selected" value="10248">' 'value="10251"' 'value="Harbor Street Grocers"' \
	'^Portland  OR  97201</textarea>' 'value="03/09/2026 00:00:00"'
post SimplePrintingWithFrames.aspx lstOrderID 10250
check "frames page follows the chosen order; an unshipped order has an empty ship date" \
	'<option selected="selected" value="10250">' 'value="Millwheel Bakery"' '^Leeds  West Yorkshire  LS1 4AP' \
	'<input type="text" name="txtShipDate"'
