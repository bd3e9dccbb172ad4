# The Crystal Reports viewer page and its PDF export, for the order chosen when clicked.
get SimplePrinting.aspx
post SimplePrinting.aspx lstOrderID 10250
post SimplePrinting.aspx btnPrintCrystal 10250
check "Crystal print click opens the viewer popup" "^<script language =javascript>window.open('PrintingWithCrystal.aspx'"
get PrintingWithCrystal.aspx
check "the viewer shows the clicked order's customer and products" \
	'<td>Millwheel Bakery</td>' '<td>Smoked Trout</td>' '!Harbor' '!Barley'

get SimplePrinting.aspx
post SimplePrinting.aspx lstOrderID 10249
post SimplePrinting.aspx btnCrystalPDF 10249
check "Crystal PDF click opens the export popup" "^<script language =javascript>window.open('OrdersPDFExport.aspx'"
type=$(curl -s -o "$jar.pdf" -w '%{content_type}' -b "$jar" "$base/OrdersPDFExport.aspx")
page="$type
$(cat "$jar.pdf")"
check "the export answers the clicked order's report as PDF" '^application/pdf' '^%PDF-1' \
	'(10249   Nordlicht Delikatessen   03/08/2026' '(3   Rye Crispbread' '%%EOF' '!Millwheel'
rm -f "$jar.pdf"
