# The printable version popup and the generic print through the hidden frame.
get SimplePrinting.aspx
post SimplePrinting.aspx lstOrderID 10249
post SimplePrinting.aspx btnPrintableVersion 10249
check "printable version click opens the popup" "^<script language =javascript>window.open('OrderPrintableVersion.aspx'"
get OrderPrintableVersion.aspx
check "printable version shows the clicked order without controls" \
	'Nordlicht Delikatessen' '^Bergen    5003' '03/08/2026' '<td>Cloudberry Jam</td>' '!Harbor' '!<select' '!<input' '!<a '

get SimplePrinting.aspx
post SimplePrinting.aspx btnPrintGeneric 10248
check "generic print loads the template into the hidden frame" 'id="HiddenPrintFrame"[^>]*src="PrinterPageTemplate.htm"'
post SimplePrinting.aspx lstOrderID 10250
check "the next postback clears the frame" 'id="HiddenPrintFrame"[^>]*src=""'
get PrinterPageTemplate.htm
check "the template prints the parent's PrintContent block" 'getElementById("PrintContent").innerHTML' 'window.print()'
