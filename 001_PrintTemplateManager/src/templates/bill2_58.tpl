{"general":[
 {"format":"COPY\n","value":"COPY","align":1},
 {"format":"Table:%s\n","value":"table_name"},
 {"arryname":"items","value":[
   {"format":"%s","value":"name","width":30},
   {"format":"%s\n","value":"total","align":2}]},
 {"format":"Total:%s\n","value":"total","style":1}
]}
